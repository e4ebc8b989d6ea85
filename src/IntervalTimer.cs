using UnityEngine;

namespace Assets;

public class IntervalTimer
{
	public float IntervalTimeS;
	public bool AutoRestart = true;
	private float _elapsedTimeS;

	public IntervalTimer(float intervalTimeS)
	{
		IntervalTimeS = intervalTimeS;
	}

	public bool IsElapsed
	{
		get { return _elapsedTimeS >= IntervalTimeS; }
	}

	// Once a frame; with AutoRestart, starts over the frame after it elapsed
	public void Update()
	{
		if (AutoRestart && IsElapsed)
		{
			// Zeroing drops any overshoot past IntervalTimeS, so each cycle runs late by up to a
			// frame.
			ResetToZero();
		}
		_elapsedTimeS += Time.deltaTime;
	}

	public void ResetToZero()
	{
		_elapsedTimeS = 0;
	}
}
