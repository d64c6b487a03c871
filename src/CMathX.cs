/*
 * Static math helpers exposed to Lua through the SLua CustomLuaClass attribute. They cover vector
 * scaling, distances, Euler angles from directions, snapping a step onto an eight-way unit grid,
 * screen rectangle tests and integer bit operations. VectorTranslator, RandomEularY and
 * EularOfHorizontal all write into the one static tmpPos and return it, so calls from several
 * threads would share that field. PositionNextGridByDir calls PositionNextGrid, which picks a
 * direction with DirectionGrid and then asks CSceneManager.getFloorY for the height.
 */
using System;
using UnityEngine;
using SLua;

[CustomLuaClass]
public class CMathX
{
    /// <summary>
    /// Scratch vector for the methods that set and return it. Vector3 is a struct, so each caller
    /// gets its own copy of the value.
    /// </summary>
    private static Vector3 tmpPos = new Vector3();
    public CMathX()
    {
    }

    static public Vector3 VectorTranslator(Vector3 vec, float fScaleSize, float fOffset, bool bRounding)
    {
        if (bRounding)
        {
            // The offset is added before scaling, and the int cast truncates toward zero. For
            // example, x=1.3 with offset 0.5 and scale 2 gives 3.6, then 3. x=-1.3 gives -1.6,
            // then -1.
            tmpPos.Set((int)((vec.x + fOffset) * fScaleSize), (int)((vec.y + fOffset) * fScaleSize), (int)((vec.z + fOffset) * fScaleSize));
            return tmpPos;
        }

        tmpPos.Set(((vec.x + fOffset) * fScaleSize), ((vec.y + fOffset) * fScaleSize), ((vec.z + fOffset) * fScaleSize));
        return tmpPos;
    }
    
    static public Vector3 RandomEularY()
    {
        // Only the yaw is random, a float in 0 to 360. X and z stay 0.
        tmpPos.Set(0, UnityEngine.Random.Range(0f, 360f), 0);
        return tmpPos;
    }
    
    static public Vector3 VectorFormTo(Quaternion _quat, Vector3 _vector)
    {
        return _quat * _vector;
    }
    
    // 距离
    static public float DistanceOfHorizontal(Vector3 _from, Vector3 _to)
    {
        float x = _from.x - _to.x;
        float z = _from.z - _to.z;
        // Distance on the XZ plane only, ignoring height.
        return Mathf.Sqrt(x*x + z * z);
    }
    
    static public float DistanceOfVertical(Vector3 _from, Vector3 _to)
    {
        float y = _from.y - _to.y;
        // The square root of y squared is the absolute height difference: y values 2 and 5 give 3.
        return Mathf.Sqrt(y * y);
    }

    static public float GapValueBetweenEuler(Vector3 _eularA, Vector3 _eularB)
    {
        // Each component is wrapped once into 0 to 360, and the plain differences are summed, so
        // the result is signed. For example, A=(0,-90,0) becomes y=270, and with B=(0,10,0) the
        // result is 260. A single wrap leaves values below -360 or from 720 upward out of that
        // range.
        float x_a = _eularA.x < 0 ? _eularA.x + 360f : _eularA.x;
        float y_a = _eularA.y < 0 ? _eularA.y + 360f : _eularA.y;
        float z_a = _eularA.z < 0 ? _eularA.z + 360f : _eularA.z;

        float x_b = _eularB.x < 0 ? _eularB.x + 360f : _eularB.x;
        float y_b = _eularB.y < 0 ? _eularB.y + 360f : _eularB.y;
        float z_b = _eularB.z < 0 ? _eularB.z + 360f : _eularB.z;

        x_a = x_a >= 360f ? x_a - 360f : x_a;
        y_a = y_a >= 360f ? y_a - 360f : y_a;
        z_a = z_a >= 360f ? z_a - 360f : z_a;
        x_b = x_b >= 360f ? x_b - 360f : x_b;
        y_b = y_b >= 360f ? y_b - 360f : y_b;
        z_b = z_b >= 360f ? z_b - 360f : z_b;

        return (x_a - x_b + y_a - y_b + z_a - z_b);
    }

    static public float DistanceSquare(Vector3 _from, Vector3 _to)
    {
        float x = _from.x - _to.x;
        float z = _from.z - _to.z;
        float y = _from.y - _to.y;
        // No square root, so the result is a squared distance.
        return x * x + y * y + z * z;
    }

    static public float Distance(Vector3 _from, Vector3 _to)
    {
        float x = _from.x - _to.x;
        float z = _from.z - _to.z;
        float y = _from.y - _to.y;
        return Mathf.Sqrt(x * x + y * y + z * z);
    }

    // 角度
    static public Vector3 EularOfHorizontal(Vector3 _from, Vector3 _to)
    {
        // Vector3.Angle is unsigned, so the side is taken from x: a target at +x gives 90 and a
        // target at -x gives -90.
        tmpPos.Set(0, (_to.x < _from.x ? -1f : 1f) * Vector3.Angle(new Vector3(_to.x - _from.x, 0, _to.z - _from.z), Vector3.forward), 0);
        return tmpPos;
    }

    static public Vector3 EularAngle(Vector3 _direction)
    {
        // A zero direction returns zero angles instead of calling LookRotation.
        if (_direction == Vector3.zero) return Vector3.zero;

        return Quaternion.LookRotation(_direction).eulerAngles;
    }

    static public Vector3 EularAngle(Vector3 _from, Vector3 _to)
    {
        Vector3 dir = Direction(_from, _to);

        // When _from equals _to, the normalized difference is zero, so this returns zero angles
        // too.
        if (dir == Vector3.zero) return Vector3.zero;

        return Quaternion.LookRotation(dir).eulerAngles;
    }

    static public float Angle(Vector3 _from, Vector3 _to, Vector3 _direction)
    {
        Vector3 _targetDir = new Vector3(_to.x - _from.x, _to.y - _from.y, _to.z - _from.z);
        return Vector3.Angle(_targetDir, _direction);
    }

    // 方向
    static public Vector3 Direction(Vector3 _from, Vector3 _to)
    {
        return (_to - _from).normalized;
    }

    static public Vector3 DirectionGrid(Vector3 _from, Vector3 _to)
    {
        // Equal x gives zero here, which the diagonal and side branches below treat as left.
        Vector3 xDirection = _to.x == _from.x ? Vector3.zero : _to.x > _from.x ? Vector3.right : Vector3.left;

        Vector3 forwardDir = Vector3.forward;
        Vector3 toDir = (_to - _from).normalized;

        // The unsigned angle to world forward is split into eight sectors around multiples of 45,
        // with boundaries at 22, 68, 112 and 158. For example, to-from=(1,0,1) gives 45, which
        // returns forward+right. Diagonal results are not normalized, so their length is about
        // 1.41.
        float angle = Vector3.Angle(forwardDir, toDir);
        if (angle <= 22f)
            return Vector3.forward;
        else if (angle > 22f && angle < 68f)
        {
            if (xDirection == Vector3.right)
                return Vector3.forward + Vector3.right;
            else
                return Vector3.forward + Vector3.left;
        }
        else if (angle >= 68f && angle <= 112f)
        {
            if (xDirection == Vector3.right)
                return Vector3.right;
            else
                return Vector3.left;
        }
        else if (angle > 112f && angle < 158f)
        {
            if (xDirection == Vector3.right)
                return Vector3.back + Vector3.right;
            else
                return Vector3.back + Vector3.left;
        }
        else if (angle >= 158f)
            return Vector3.back;

        return Vector3.zero;
    }

    // 方向
    static public Vector3 PositionNextGrid(Vector3 _from, Vector3 _to, int _grid = 1)
    {
        // _grid multiplies the step, so 2 moves two cells along the chosen direction.
        float gridSizeX = 1f * _grid;
        float gridSizeZ = 1f * _grid;

        Vector3 dir = DirectionGrid(_from, _to);

        dir.x *= gridSizeX;
        dir.z *= gridSizeZ;

        Vector3 result = _from;
        // Floored as in CompareGrid. For example, from.x=2.7 stepping right gives 2+0.5+1=3.5,
        // and from.x=-0.3 gives a centre of -0.5.
        result.x = Mathf.Floor(_from.x) + 0.5f + dir.x;
        result.z = Mathf.Floor(_from.z) + 0.5f + dir.z;
        // Height is taken from the scene floor at the new cell centre.
        result.y = CSceneManager.getFloorY(result.x, result.z);
        return result;
    }

    // 方向
    static public Vector3 PositionNextGridByDir(Vector3 _from, Vector3 _dir, int _grid = 1)
    {
        return PositionNextGrid(_from, _from + _dir.normalized, _grid);
    }

    static public bool CompareGrid(Vector3 _from, Vector3 _to)
    {
        // Points share a cell when their floored x and z match; y is ignored.
        return (Mathf.Floor(_from.x) == Mathf.Floor(_to.x) && Mathf.Floor(_from.z) == Mathf.Floor(_to.z));
    }

    static public Vector3 GetEualrAngleFormDirection(Vector3 _direction)
    {
        if (_direction == Vector3.zero) return Vector3.zero;
        return Quaternion.LookRotation(_direction).eulerAngles;
    }

    static public float GetScreemDistance(float _from_x, float _from_y, float _to_x, float _to_y)
    {
        float _dx = _from_x - _to_x;
        float _dy = _from_y - _to_y;

        float _distance2 = _dx * _dx + _dy * _dy;
        return Mathf.Sqrt(_distance2);
    }

    static public bool GetIfInRectArea(Vector2 _pos, Rect _rect)
    {
        // The comparisons are strict, so a point on any edge gives false.
        if (_pos.x > _rect.x && _pos.x < _rect.x + _rect.width && _pos.y > _rect.y && _pos.y < _rect.y + _rect.height)
            return true;

        return false;
    }

    public static int bit_and(int a, int b)
    {
        return (a & b);
    }

    public static int bit_or(int a, int b)
    {
        return (a | b);
    }

    public static int bit_not(int a)
    {
        return ~a;
    }

    public static int bit_left(int a, int num)
    {
        return (a << num);
    }

    public static int bit_right(int a, int num)
    {
        // This is an arithmetic shift on int, so the sign is kept: -8 gives -4 for num 1. C# uses
        // only the low five bits of num.
        return (a >> num);
    }
	
}
