/*
 * A plain counter of remaining seconds that its owner advances by calling Update each frame; it
 * stops at zero or while paused and formats itself as minutes and seconds.
 */
using UnityEngine;
	
	public class CountdownTimer {

		
		public float _timer = 0;
	
	private bool _paused = false;
	
	public CountdownTimer(int seconds)
	{
		_timer = seconds;
	}
		
		public CountdownTimer(int minutes, int seconds)
		{
			_timer = minutes * 60;
			_timer += seconds;
		}
	
	public void Update() 
	{
		
		if (Finished || _paused)
			return;
		
		_timer -= UnityEngine.Time.deltaTime;
	}
	
	public override string ToString()
	{
		if (Finished)
			return "00 : 00.00";
		
		// Minutes count from 60 seconds on, so exactly 60.0 seconds shows as "01 : 00.00".
		int mins = 0;
		if(_timer >= 60)
			mins = Mathf.FloorToInt(_timer/60);
		
		// For 75.5 seconds, mins is 1 and 75.5 % 60 is 15.5, giving "01 : 15.50".
		return mins.ToString("00") + " : " +  (_timer % 60).ToString("00.00");
	}
	
	public bool Finished
	{
		get
		{
			return _timer <= 0;
		}
	}
	
	public void Stop()
	{
		_timer = 0;
	}
	
	
	public void Pause()
	{
		_paused = true;
	}
	
	public void Resume()
	{
		_paused= false;
		
	}
}
