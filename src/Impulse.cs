/*
 * Maps a time value to a dampened easing curve. Evaluate clamps t at or beyond the ends to 0 and
 * 1. For inner values it returns Function(t) scaled so that Function(1) equals 1; that scale is
 * computed lazily and cleared by Reset.
 */
using System;
using System.Runtime.CompilerServices;

public class Impulse
{
    private double dampening;
    private double Scale = 1;
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Impulse(double paramDampening)
    {
        Scale = 1;
        dampening = paramDampening;
    }

    public double Dampening
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return dampening;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            dampening = value;
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitScale()
    {
        // Scale is 1 at this point, so Function(1) returns the raw curve value that becomes the
        // divisor.
        Scale = 1 / Function(1);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    private double Function(double x)
    {
        // Below x=1 the curve is x-(1-e^-x); above it rises from e^-1 toward 1, so both pieces
        // meet at e^-1. With dampening 1, Scale becomes about 2.718, and t=0.5 gives about 0.107 x
        // 2.718, roughly 0.29.
        x *= dampening;
        double val;
        if (x < 1)
        {
            val = x - (1 - Math.Exp(-x));
        }
        else
        {
            double start = Math.Exp(-1);
            x -= 1;
            double end = 1 - Math.Exp(-x);
            val = start + end * (1 - start);
        }
        return val * Scale;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Reset()
    {
        // The next Evaluate then recomputes Scale, for example after Dampening changes.
        Scale = 1;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public double Evaluate(double t)
    {
        if (t >= 1)
        {
            return 1;
        }
        else if (t <= 0)
        {
            return 0;
        }
        if (Scale == 1)
        {
            InitScale();
        }
        return Function(t);
    }
}
