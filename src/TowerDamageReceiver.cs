/*
 * Subtracts each damage amount from Health, with no floor at zero.
 */
using UnityEngine;

public class TowerDamageReceiver : MonoBehaviour
{
	public float Health = 100;

	public void ReceiveDamage(float damage, Vector3 direction)
	{
		Health -= damage;
	}
}
