/*
 * Drives a float shader property, named by NAME_SHADER_ALPHA_ID, on a set of renderers from one
 * alpha value animated in one of eight ways chosen by fallOffMode. Each frame the base class calls
 * onUpdate, which runs the chosen update_ method to move alpha and then writes it to every
 * material of every renderer. Every mode first waits timeDelta seconds before changing alpha, and
 * the loop modes restart that wait each cycle. stop() puts alpha back to alphaStart and clears the
 * angle and wait timers; it runs in Start and whenever the effect starts playing.
 */
using UnityEngine;
using SLua;

/// <summary>
/// 控制物体透明度渐变
/// </summary>
public class EfxAlpahFallOff : BaseEffect
{
    public enum FallOffMode
    {
        TO_ZERO = 0,
        TO_ONE  = 1,
        TO_ZERO_LOOP = 2,
        TO_ONE_LOOP = 3,
        TO_SIN = 4,
        TO_COS = 5,
        TO_SIN_LOOP = 6,
        TO_COS_LOOP = 7,
    };

    public FallOffMode fallOffMode;

    /// <summary>
    /// Filled from all child renderers in Start when left empty.
    /// </summary>
    public Renderer[] renderObject;

    public float speedFallOff = 1.0f;

    public float alpha = 1.0f;

    public float alphaStart = 0.5f;

    public bool IsDisableWhileDone = true;

    public string NAME_SHADER_ALPHA_ID = "_Falloff";

    /// <summary>
    /// Angle accumulators in radians for the sine and cosine modes; each cycle runs from 0 to π.
    /// </summary>
    private float _PI = Mathf.PI;
    private float _buf_regAngle_sin = 0;
    private float _buf_regAngle_cos = 0;

    /// <summary>
    /// Seconds to wait, counted in _buf_time_delta, before a mode starts changing alpha.
    /// </summary>
    public float timeDelta = 0;
    private float _buf_time_delta = 0;

    protected override void onEffectPlay()
    {
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
        // Resets alpha and timers so each play starts from alphaStart once the base delay is over.
        stop();
    }

    public override void stop()
    {
        alpha = alphaStart;
        _buf_regAngle_sin = 0;
        _buf_regAngle_cos = 0;
        _buf_time_delta = 0f;
    }

	// Use this for initialization
	void Start () 
    {
        stop();
        if (renderObject.Length == 0) { renderObject = gameObject.GetComponentsInChildren<Renderer>(); }
	}

    protected override void onUpdate()
    {
        if (!IsPlay) return;

        switch (fallOffMode)
        {
            case FallOffMode.TO_ZERO:
                update_toZero();
                break;
            case FallOffMode.TO_ONE:
                update_toOne();
                break;
            case FallOffMode.TO_ZERO_LOOP:
                update_toZeroLoop();
                break;
            case FallOffMode.TO_ONE_LOOP:
                update_toOneLoop();
                break;
            case FallOffMode.TO_SIN:
                update_toSin();
                break;
            case FallOffMode.TO_COS:
                update_Cos();
                break;
            case FallOffMode.TO_SIN_LOOP:
                update_toSinLoop();
                break;
            case FallOffMode.TO_COS_LOOP:
                update_toCosLoop();
                break;
            default:
                break;
        }

        if (renderObject != null)
        {
            for (int i = 0; i < renderObject.Length; ++i)
            {
                // Reading materials gives each renderer its own material instances, so the value
                // is not written into shared material assets.
                for (int j = 0; j < renderObject[i].materials.Length; ++j)
                {
                    renderObject[i].materials[j].SetFloat(NAME_SHADER_ALPHA_ID, alpha);
                }
            }
        }
    }
    #region alpha 变化方式
    protected void update_toSin()
    {
        if (_buf_time_delta < timeDelta) { _buf_time_delta += Time.deltaTime; return; }
        // Alpha rises from 0 to alphaStart at π/2 and falls back to 0 at π; with speedFallOff 1
        // this takes about 3.14 s.
        if (_buf_regAngle_sin < _PI)
        {
            _buf_regAngle_sin += Time.deltaTime * speedFallOff;
            alpha = alphaStart * Mathf.Sin(_buf_regAngle_sin);
        }
        else if (IsDisableWhileDone)
        {
            // Once the angle passes π, alpha keeps its last value and the object is switched off
            // if IsDisableWhileDone is set.
            gameObject.SetActive(false);
        }
    }

    protected void update_Cos()
    {
        if (_buf_time_delta < timeDelta) { _buf_time_delta += Time.deltaTime; return;  }
        if (_buf_regAngle_cos < _PI)
        {
            _buf_regAngle_cos += Time.deltaTime * speedFallOff;
            // The absolute value below makes alpha fall from alphaStart to 0 at π/2 and climb back
            // to alphaStart at π.
            alpha = alphaStart * Mathf.Cos(_buf_regAngle_cos);
            if(alpha < 0)
            {
                alpha = -alpha;
            }
        }
        else if (IsDisableWhileDone)
        {
            gameObject.SetActive(false);
        }
    }

    protected void update_toSinLoop()
    {
        if (_buf_time_delta < timeDelta) { _buf_time_delta += Time.deltaTime; return; }
        _buf_regAngle_sin += Time.deltaTime * speedFallOff;
        // Past π the angle restarts at 0 and the timeDelta wait runs again before the next cycle.
        if (_buf_regAngle_sin > _PI)
        {
            _buf_regAngle_sin = 0f;
            _buf_time_delta = 0;
        }
        alpha = alphaStart * Mathf.Sin(_buf_regAngle_sin);
    }

    protected void update_toCosLoop()
    {
        if (_buf_time_delta < timeDelta) { _buf_time_delta += Time.deltaTime; return; }
        _buf_regAngle_cos += Time.deltaTime * speedFallOff;
        if (_buf_regAngle_cos > _PI)
        {
            _buf_regAngle_cos = 0f;
            _buf_time_delta = 0;
        }
        alpha = alphaStart * Mathf.Cos(_buf_regAngle_cos);
        if (alpha < 0)
        {
            alpha = -alpha;
        }
    }

    protected void update_toOneLoop()
    {
        if (_buf_time_delta < timeDelta) { _buf_time_delta += Time.deltaTime; return; }
        // Alpha grows by speedFallOff per second from alphaStart: from 0.5 with speed 1 it passes
        // 1 after about 0.5 s. The last step can overshoot 1 for one frame before the next frame
        // resets it.
        if (alpha < 1.0f)
        {
            alpha += Time.deltaTime * speedFallOff;
        }
        else
        {
            alpha = alphaStart;
            _buf_time_delta = 0f;
        }
    }

    protected void update_toZeroLoop()
    {
        if (_buf_time_delta < timeDelta) { _buf_time_delta += Time.deltaTime; return; }
        if (alpha > 0.0f)
        {
            alpha -= Time.deltaTime * speedFallOff;
        }
        else
        {
            // On reaching 0, alpha jumps back to alphaStart and the wait restarts, giving a
            // saw-tooth fade.
            alpha = alphaStart;
            _buf_time_delta = 0f;
        }
    }

    protected void update_toOne()
    {
        if (_buf_time_delta < timeDelta) { _buf_time_delta += Time.deltaTime; return; }
        if (alpha < 1.0f)
        {
            alpha += Time.deltaTime * speedFallOff;
        }
        else
        {
            // Clamped here one frame after alpha reached or passed 1.
            alpha = 1.0f;
            if (IsDisableWhileDone)
            {
                gameObject.SetActive(false);
            }
        }
    }

    protected void update_toZero()
    {
        if (_buf_time_delta < timeDelta) { _buf_time_delta += Time.deltaTime; return; }
        if (alpha > 0.0f)
        {
            alpha -= Time.deltaTime * speedFallOff;
        }
        else
        {
            // Clamped here one frame after alpha reached or went below 0.
            alpha = 0f;
            if (IsDisableWhileDone)
            {
                gameObject.SetActive(false);
            }
        }
    }
    #endregion
}
