/*
 * Draws a beam from a point held fixed relative to an owner transform, cut short at the first
 * raycast hit within its length. On the server, hits go through a one-shot interval timer, so each
 * elapse deals damage scaled by that interval and spawns a networked impact effect. Owner must be
 * set, for example through SetOwner, before Update runs on the server or local player.
 */
using UnityEngine;
using UnityEngine.Networking;

[RequireComponent(typeof (LineRenderer))]
public class Laser : NetworkBehaviour
{
	public float TargetAngleDamage = 5;
	public float LaserLength = 8;
	public GameObject ImpactEffect;
	public Transform Owner;
	public Vector3 SpawnOffset;
	private Assets.IntervalTimer _explosionTimer;
	private LineRenderer _laserLine;

	// Use this for initialization
	private void Start ()
	{
		_laserLine = GetComponent<LineRenderer>();
		// Using 0.2 s makes it the minimum gap between server damage ticks.
		_explosionTimer = new Assets.IntervalTimer(0.2f){AutoRestart = false};
	}

	// Update is called once per frame
	private void Update ()
	{
		_explosionTimer.Update();

		if (isServer || isLocalPlayer)
		{
			transform.position = Owner.position + Owner.rotation*SpawnOffset;
			transform.rotation = Owner.rotation;
		}

		// The beam defaults to its full length and is shortened to the hit point below.
		var laserEndPosition = transform.position + transform.forward*LaserLength;

		RaycastHit hit;
		if (Physics.Raycast(transform.position, transform.forward, out hit, LaserLength))
		{
			laserEndPosition = hit.point;

			if (isServer && _explosionTimer.IsElapsed)
			{
				_explosionTimer.ResetToZero();
				var hitObject = hit.collider.gameObject;

				var damageReceiver = hitObject.GetComponent<TowerDamageReceiver>();
				if (damageReceiver != null)
				{
					// Damage scales with the interval, for example 5 × 0.2 = 1 per tick, which is
					// about 5 per second of steady contact.
					damageReceiver.ReceiveDamage(TargetAngleDamage * _explosionTimer.IntervalTimeS, transform.forward);
				}

				if (ImpactEffect != null)
				{
					var impact = Instantiate(ImpactEffect, laserEndPosition, transform.rotation);
					NetworkServer.Spawn(impact);
				}
			}
		}

		_laserLine.SetPosition(0, transform.position);
		_laserLine.SetPosition(1, laserEndPosition);
	}

	public void SetOwner(Transform owner, Vector3 position)
	{
		Owner = owner;
		// The offset is stored in owner-local space so that Update can rotate it along with the
		// owner each frame.
		SpawnOffset = owner.InverseTransformPoint(position);
	}
}
