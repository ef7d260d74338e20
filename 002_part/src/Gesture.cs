/*
 * Recognises a mouse stroke as a named shape and, when it matches the shape this component
 * requires, tells the other components on the same object. Update gathers mouse positions from
 * press to release into the stroke list and then passes the list to Recognise. Recognise resamples
 * the stroke, rotates it, scales it and centres it, and then compares it with each stored
 * template. DistanceAtBestAngle refines each comparison with a search over small rotations, built
 * on PathDistance, RotateBy and Centroid. The matching helpers are static and share no state; only
 * the stroke belongs to the instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Records the mouse stroke while enabled and, on release, matches it against GestureTemplates with
/// the $1 unistroke method the templates were made with; the nearest template names the shape.
/// </summary>
public class Gesture : MonoBehaviour {

    /// <summary>
    /// Compared by string equality with the recognised name; a stroke that never moves recognises
    /// as null, which never equals a non-null name.
    /// </summary>
    public string RequiredGesture;
    public bool EnableOnTouch;

    /// <summary>
    /// Every stroke is resampled to this many points. PathDistance pairs points by index, so each
    /// template needs at least this many.
    /// </summary>
    private const int Points = 32;
    /// <summary>
    /// Side of the square that ScaleAndCentre stretches a stroke to, so distances come out in these
    /// units whatever size the stroke was drawn.
    /// </summary>
    private const float Size = 300;
    private List<Vector2> stroke = new List<Vector2>();

    void Update()
    {
        // On a press the last stroke is cleared. The button also counts as held in that frame, so
        // the press position becomes the first point.
        if (Input.GetMouseButtonDown(0)) stroke.Clear();
        if (Input.GetMouseButton(0)) stroke.Add(Input.mousePosition);
        // The release frame adds no point; the stroke is matched once, and on a match each
        // IGestureCompletable on this object is told.
        if (Input.GetMouseButtonUp(0) && Recognise(stroke) == RequiredGesture)
        {
            foreach (IGestureCompletable completable in GetComponents<IGestureCompletable>())
                completable.OnGestureComplete();
        }
    }

    // name of the nearest template, or null for a stroke too short to resample (a click)
    private static string Recognise(List<Vector2> points)
    {
        // Fewer than two distinct positions give a length of zero, which Resample would turn into
        // a zero interval.
        if (PathLength(points) == 0) return null;
        if (GestureTemplates.Templates == null) new GestureTemplates();

        List<Vector2> candidate = Resample(points);
        Vector2 c = Centroid(candidate);
        // Rotating by minus the angle from the first point to the centroid turns every stroke to a
        // common start direction, so the angle search only has to cover a small range.
        candidate = RotateBy(candidate, -(float)Math.Atan2(c.y - candidate[0].y, c.x - candidate[0].x));
        candidate = ScaleAndCentre(candidate);

        string best = null;
        float bestDistance = float.MaxValue;
        // Ties keep the earlier template, since only a strictly smaller distance replaces the
        // best.
        for (int i = 0; i < GestureTemplates.Templates.Count; i++)
        {
            List<Vector2> template = new List<Vector2>();
            foreach (Vector2 p in (ArrayList)GestureTemplates.Templates[i]) template.Add(p);
            float d = DistanceAtBestAngle(candidate, template);
            if (d < bestDistance)
            {
                bestDistance = d;
                best = (string)GestureTemplates.TemplateNames[i];
            }
        }
        return best;
    }

    private static List<Vector2> Resample(List<Vector2> points)
    {
        float interval = PathLength(points) / (Points - 1), D = 0;
        List<Vector2> src = new List<Vector2>(points);
        List<Vector2> result = new List<Vector2> { src[0] };
        for (int i = 1; i < src.Count; i++)
        {
            float d = Distance(src[i - 1], src[i]);
            // The d > 0 test keeps a repeated position from dividing by zero.
            if (D + d >= interval && d > 0)
            {
                Vector2 q = src[i - 1] + (src[i] - src[i - 1]) * ((interval - D) / d);
                result.Add(q);
                // Inserting q makes it the start of the next segment, so the rest of this segment
                // is measured from q and one long segment can yield several points.
                src.Insert(i, q);
                D = 0;
            }
            else D += d;
        }
        while (result.Count < Points) result.Add(src[src.Count - 1]);
        // The loop above pads with the end point when float rounding leaves fewer than 32 points;
        // GetRange drops any surplus.
        return result.GetRange(0, Points);
    }

    private static List<Vector2> RotateBy(List<Vector2> points, float angle)
    {
        Vector2 c = Centroid(points);
        float cos = (float)Math.Cos(angle), sin = (float)Math.Sin(angle);
        // Standard 2D rotation about the centroid, counter-clockwise for a positive angle with y
        // up; an angle of 0 leaves the points unchanged.
        return points.ConvertAll(p => new Vector2((p.x - c.x) * cos - (p.y - c.y) * sin + c.x, (p.x - c.x) * sin + (p.y - c.y) * cos + c.y));
    }

    // scaled to the square, then the centroid moved to the origin
    private static List<Vector2> ScaleAndCentre(List<Vector2> points)
    {
        float minX = float.MaxValue, maxX = float.MinValue, minY = float.MaxValue, maxY = float.MinValue;
        foreach (Vector2 p in points)
        {
            minX = Math.Min(minX, p.x); maxX = Math.Max(maxX, p.x);
            minY = Math.Min(minY, p.y); maxY = Math.Max(maxY, p.y);
        }
        // Width and height are scaled separately, so a tall thin stroke is stretched to the square
        // too. Scaling about the origin rather than the box corner does no harm, because the
        // centroid is subtracted next.
        List<Vector2> scaled = points.ConvertAll(p => new Vector2(p.x * Size / (maxX - minX), p.y * Size / (maxY - minY)));
        Vector2 c = Centroid(scaled);
        return scaled.ConvertAll(p => p - c);
    }

    // golden section search for the best angle within ±45°, to 2°
    private static float DistanceAtBestAngle(List<Vector2> points, List<Vector2> template)
    {
        // phi is about 0.618, so each step shrinks the bracket to 0.618 of its width; eight steps
        // take the starting π/2 below π/90.
        float phi = 0.5f * (-1 + (float)Math.Sqrt(5)), a = -(float)Math.PI / 4, b = (float)Math.PI / 4, threshold = (float)Math.PI / 90;
        float x1 = phi * a + (1 - phi) * b, f1 = PathDistance(RotateBy(points, x1), template);
        float x2 = (1 - phi) * a + phi * b, f2 = PathDistance(RotateBy(points, x2), template);
        while (Math.Abs(b - a) > threshold)
        {
            // The side with the lower distance is kept and the surviving probe's value is reused,
            // so each step measures only one new rotation.
            if (f1 < f2)
            {
                b = x2; x2 = x1; f2 = f1;
                x1 = phi * a + (1 - phi) * b; f1 = PathDistance(RotateBy(points, x1), template);
            }
            else
            {
                a = x1; x1 = x2; f1 = f2;
                x2 = (1 - phi) * a + phi * b; f2 = PathDistance(RotateBy(points, x2), template);
            }
        }
        // The lower of the last two probes is taken as the best distance.
        return Math.Min(f1, f2);
    }

    private static float PathDistance(List<Vector2> a, List<Vector2> b)
    {
        float d = 0;
        for (int i = 0; i < a.Count; i++) d += Distance(a[i], b[i]);
        // This is the mean distance between paired points. b is indexed at each of a's positions,
        // so it must hold at least a.Count points.
        return d / a.Count;
    }

    private static float PathLength(List<Vector2> points)
    {
        float d = 0;
        // Zero for a list of zero or one point, and for any list that repeats a single position.
        for (int i = 1; i < points.Count; i++) d += Distance(points[i - 1], points[i]);
        return d;
    }

    private static Vector2 Centroid(List<Vector2> points)
    {
        Vector2 sum = new Vector2(0, 0);
        foreach (Vector2 p in points) sum = sum + p;
        return sum * (1f / points.Count);
    }

    private static float Distance(Vector2 a, Vector2 b)
    {
        return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
    }
}
