/*
 * Holds one camera shake request that CamCtrl reads and advances each frame. It keeps per-axis
 * amplitudes and frame intervals, life counters and direction indices that step the pattern, and
 * delay and duration in seconds.
 */
using UnityEngine;
using SLua;

[SLua.CustomLuaClass]
public class ShakeOrder{
	public bool isShake; //震动状态
	public float shakeTimes; //震动时长

	public float shakeX; //X坐标偏移值
	public int shakeXTimes; //X坐标震动频率
	public int shakeXLife;

	public float shakeY; //Y坐标偏移值
	public int shakeYTimes; //Y坐标震动频率
	public int shakeYLife;

	public float shakeZ; //Z坐标偏移值
	public int shakeZTimes; //Z坐标震动频率
	public int shakeZLife;

	public int directionX; //X方向
	public int directionY; //Y方向
	public int directionZ; //Z方向

	public float delay; //震动延迟时间

	public ShakeOrder(){
	}

	/// <summary>
	/// delay is left as it is, so each new request must set it.
	/// </summary>
	public void reset(){
		isShake = false;
		shakeTimes = 0;
		
		shakeX = 0;
		shakeXTimes = 0;
		shakeXLife = 0;
		
		shakeY = 0;
		shakeYTimes = 0;
		shakeYLife = 0;
		
		shakeZ = 0;
		shakeZTimes = 0;
		shakeZLife = 0;
		
		directionX = 0;
		directionY = 0;
		directionZ = 0;
	}
}
