/*
 * Samples a horizontal path from StartPoint to EndPoint into NumPoints integer points spaced
 * evenly along the path's length. With no bend flag the path is a straight line at StartPoint.Y.
 * With BendUp or BendDown the path becomes a bracket: a vertical leg of length Offset, a quarter
 * arc of CornerRadius, a horizontal run, a second quarter arc and a vertical leg back to
 * EndPoint.Y. Callers set the public fields first, then call CalculatePoints, which rebuilds
 * Points and reports whether any points were produced.
 */
namespace RennoZa.GarsaRo.Shapes {

/// <summary>
/// Radius shape (small, big, etc)
/// </summary>
class RadiusShape
{
    public int ShapeType;
    public int Id;
    public System.Drawing.Point StartPoint;
    public System.Drawing.Point EndPoint;
    /// <summary>
    /// Radius of both quarter arcs. It is subtracted from the straight legs so that the total path
    /// length stays exact.
    /// </summary>
    public int CornerRadius;
    /// <summary>
    /// Height of the bend. It is used only when BendUp or BendDown is set.
    /// </summary>
    public int Offset;
    public bool BendUp;
    public bool BendDown;
    /// <summary>
    /// Replaced by a new list on every CalculatePoints call.
    /// </summary>
    public System.Collections.Generic.List<System.Drawing.Point> Points;

    public bool CalculatePoints()
    {
        Points = new System.Collections.Generic.List<System.Drawing.Point>();

        // With zero or negative NumPoints the loop adds nothing, so Points ends up empty and false
        // is returned.
        if (NumPoints <= 0)
        {
            for (int i = 0; i < NumPoints; i++)
            {
                Points.Add(new System.Drawing.Point());
            }
            return false;
        }

        double iWidth = EndPoint.X - StartPoint.X;
        double iSize = iWidth;
        double iRad = 0;

        if (BendUp)
            iRad = Offset;
        // Assigned after BendUp, so BendDown wins if both flags are set.
        if (BendDown)
            iRad = -Offset;
                

        if (BendDown|| BendUp)
        {
            //round angles is already added to them
            iSize = System.Math.Abs(iWidth) - 2 * CornerRadius + //left and right segments
                    2 * System.Math.Abs(iRad) - 2 * CornerRadius + //two bend segments
                    System.Math.PI * CornerRadius; // circle
        }                
        
        // Spacing along the path. For Start (0,100), End (100,100), CornerRadius 10, BendUp with
        // Offset 30 and 4 points: iSize = 80 + 40 + 10π ≈ 151.4, so iDist ≈ 37.9.
        double iDist = iSize / NumPoints;
        
        if (BendUp || BendDown)
        {
            // Sampling starts at i = 1, so StartPoint itself is never emitted, while the last
            // sample lands on the end of the path.
            for (int i = 1; i <= NumPoints; i++)
            {
                double dX = 0, dY = 0;

                double iPoint = i * iDist;

                // The first segment is the vertical leg of length |iRad| - CornerRadius, which
                // rises for BendUp and falls for BendDown.
                if (iPoint < System.Math.Abs(iRad) - CornerRadius)
                {
                    if (BendUp)
                    {
                        dX = StartPoint.X;
                        dY = StartPoint.Y - iPoint;
                    }
                    else
                    {
                        dX = StartPoint.X;
                        dY = StartPoint.Y + iPoint;
                    }
                }
                else
                {
                    // From here iPoint is measured along each later segment in turn. Each branch
                    // subtracts the length of the segment it has passed.
                    iPoint -= System.Math.Abs(Offset) - CornerRadius;
                    if (iPoint < System.Math.PI / 2 * CornerRadius)
                    {
                        // Arc length divided by radius gives the angle in radians. At angle 0 the
                        // point is at the top of the leg, and at π/2 it is CornerRadius along the
                        // horizontal run.
                        double dAngle = iPoint / CornerRadius;
                        if (iWidth > 0)
                        {
                            dX = StartPoint.X + CornerRadius -
                                 CornerRadius * System.Math.Cos(dAngle);
                        }
                        else
                        {
                            dX = StartPoint.X - CornerRadius +
                                 CornerRadius * System.Math.Cos(dAngle);
                        }
                        
                        if (BendUp)
                        {
                            dY = StartPoint.Y - iRad +
                                 CornerRadius - CornerRadius * System.Math.Sin(dAngle);
                        }
                        else
                        {
                            dY = StartPoint.Y - iRad -
                                 CornerRadius + CornerRadius * System.Math.Sin(dAngle);
                        }
                    }
                    else
                    {
                        iPoint -= System.Math.PI / 2 * CornerRadius;
                        // The horizontal run lies at StartPoint.Y - iRad. In the example, i = 1
                        // leaves iPoint ≈ 2.1 here, giving the point (12,70).
                        if (iPoint < System.Math.Abs(iWidth) - 2 * CornerRadius)
                        {
                            if (iWidth > 0)
                            {
                                dX = StartPoint.X + CornerRadius +
                                     iPoint;
                            }
                            else
                            {
                                dX = StartPoint.X - CornerRadius -
                                     iPoint;
                            }
                            dY = StartPoint.Y - iRad;
                        }
                        else
                        {
                            iPoint -= System.Math.Abs(iWidth) - 2 * CornerRadius;

                            // The second arc mirrors the first one toward EndPoint.X.
                            if (iPoint < System.Math.PI / 2 * CornerRadius)
                            {
                                double dAngle = iPoint / CornerRadius;
                                if (iWidth > 0)
                                {
                                    dX = EndPoint.X - CornerRadius +
                                         CornerRadius * System.Math.Sin(dAngle);
                                }
                                else
                                {
                                    dX = EndPoint.X + CornerRadius -
                                         CornerRadius * System.Math.Sin(dAngle);
                                }                                
                                
                                if (BendUp)
                                {
                                    dY = StartPoint.Y - iRad +
                                         CornerRadius - CornerRadius * System.Math.Cos(dAngle);
                                }
                                else
                                {
                                    dY = StartPoint.Y - iRad -
                                        CornerRadius + CornerRadius * System.Math.Cos(dAngle);
                                }                               
                            }
                            else
                            {
                                // The final leg runs from the arc back toward EndPoint.Y. In the
                                // example, i = 4 leaves iPoint = 20, giving exactly (100,100).
                                iPoint -= (System.Math.PI / 2) * CornerRadius;

                                dX = EndPoint.X;
                                if (BendUp)
                                {
                                    dY = EndPoint.Y - iRad +
                                         CornerRadius + iPoint;
                                }
                                else
                                {
                                    dY = EndPoint.Y - iRad -
                                         CornerRadius - iPoint;
                                }                                
                            }
                        }
                    }
                }
                // Coordinates are rounded to whole pixels, so neighbouring samples can coincide
                // when iDist is small.
                Points.Add(new System.Drawing.Point((int)System.Math.Round(dX), (int)System.Math.Round(dY)));
            }
        }
        else//create special fast algorithm for straight cases
        {
            for (int i = 1; i <= NumPoints; i++)
            {
                // Signed spacing also handles EndPoint left of StartPoint. A width of 100 with 4
                // points gives X offsets 25, 50, 75 and 100. EndPoint.Y is ignored in this case.
                int iX = StartPoint.X + 
                    (int)System.Math.Round(i*iSize/NumPoints);
                Points.Add(new System.Drawing.Point(iX, StartPoint.Y));
            }
        }
        return true;
    }
    
    /// <summary>
    /// The default of 1 yields a single point at the end of the path.
    /// </summary>
    public int NumPoints = 1;      

}//end of class RadiusShape

}
