using UnityEngine;
using System;

// Simple timer class
public class Timer {
    
	// returns if timer is active
	public bool IsActive { get; private set; }

	// set if timer behind end time
	public bool IsTimeUp { get; private set; }
    
	// time of timer running
	private float elapsedTime = 0.0f;

	// time timer should run 
	private float shouldRunFor = 0.0f;

	// an action to perfoprm if timer is finished
	private Action onFinished;

	//time of timer running
	public float ElapsedTime {
		// Keeps growing past the set time until the next Update sees it exceed it; it resets only
		// on Start.
		get { return elapsedTime; }
	}

	// run the timer for a given time
	public void Start(float time)
	{
		IsActive = true;
		IsTimeUp = false;
		shouldRunFor = time;
		elapsedTime = 0.0f;
	}

	// allow timer to preform something when done
	public void Start(float time, Action doWhenFinished)
	{
		IsActive = true;
		IsTimeUp = false;
		shouldRunFor = time;
		elapsedTime = 0.0f;
		// The one-argument Start keeps the last callback, so a later Start(time) still runs it.
		onFinished = doWhenFinished;
	}

	// deactivate timer
	public void Stop()
	{
		IsActive = false;
		// Clearing IsTimeUp lets callers that check it start the timer again.
		IsTimeUp = false;
	}

	// to be called using Unity3d update method
	public void Update(float dtime)
	{
		if(IsActive)
		{
			elapsedTime += dtime;

			// Strictly greater, so a time of 0 still needs one Update with a positive step to
			// finish.
			if(elapsedTime > shouldRunFor)
			{
				IsActive = false;
			    // The callback runs at most once per Start; it may start this timer again, which
			    // the IsTimeUp line below then overrides.
			    if(!IsTimeUp && onFinished != null)
				{
					onFinished();
				}
				IsTimeUp = true;
			}
		}
	}
}
