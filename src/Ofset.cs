/*
 * Builds an offset outline of a WPF Path by shifting each straight edge of its flattened geometry
 * sideways by a fixed distance. OfsetPath works on a clone whose geometry is first flattened into
 * line and polyline segments. It then walks each figure, tracking the previous point in Start.
 * Each edge becomes its own one-line figure in a GeometryGroup, so neighbouring pieces are not
 * joined at corners.
 */
using System;
using System.Windows.Shapes;
using System.Windows;
using XamlEditor;
using System.Windows.Media;

namespace PathOperations
{
    public static class Ofset
    {
        /// <summary>
        /// Ofset is the shift distance, and Direction picks the side. The clone's geometry needs at
        /// least one figure, since Figures[0] is read before the loop.
        /// </summary>
        public static Path OfsetPath(Path P, double Ofset,bool Direction)
        {
            Path Clone = CloneUIElement.cloneElement(P) as Path;
            // Flattening turns curves into straight segments, so every piece below is a plain
            // line. The closing edge added later goes onto this copy rather than onto P's
            // geometry.
            Clone.Data = Clone.Data.GetFlattenedPathGeometry().Clone();

            Point Start = (Clone.Data as PathGeometry).Figures[0].StartPoint;

            GeometryGroup G = new GeometryGroup();

            foreach (PathFigure F in (Clone.Data as PathGeometry).Figures)
            {
                // Each figure restarts from its own start point, so no edge is drawn between
                // figures.
                Start = F.StartPoint;
                // A closed figure ends with an edge back to its start, so that edge is offset too.
                if (F.IsClosed)
                    F.Segments.Add(new LineSegment(F.StartPoint, true));
                foreach (PathSegment S in F.Segments)
                {
                    if(S is PolyLineSegment)
                    foreach(Point SS in (S as PolyLineSegment).Points)
                    {
                        // A point that repeats the previous one has no direction, so it gives no piece.
                        if (SS == Start)
                            continue;

                        Vector PerpendicularVector = new Vector(SS.X-Start.X, SS.Y-Start.Y);
                        if (Direction)
                            PerpendicularVector.Negate();

                        // Inside this method the simple name refers to the local variable, so the
                        // static method is reached by its full name.
                        PerpendicularVector = global::PathOperations.Ofset.PerpendicularVector(PerpendicularVector);
                        PerpendicularVector.Normalize();

                        // For (0,0) to (10,0) with Ofset 2, false gives (0,2) and a piece from
                        // (0,2) to (10,2). True gives (0,-2).
                        PerpendicularVector*=(Ofset);
                        
                        PathGeometry G1 = new PathGeometry();
                        PathFigure F1 = new PathFigure();
                        LineSegment S1 = new LineSegment();

                        F1.StartPoint = new Point(Start.X+PerpendicularVector.X, Start.Y+PerpendicularVector.Y);
                        S1.Point = new Point(SS.X + PerpendicularVector.X, SS.Y + PerpendicularVector.Y);

                        F1.Segments.Add(S1);
                        G1.Figures.Add(F1);
                        G.Children.Add(G1);

                        Start = SS;
                    }

                    if (S is LineSegment)
                    {
                        if ((S as LineSegment).Point == Start)
                            continue;
                        Vector PerpendicularVector = new Vector((S as LineSegment).Point.X-Start.X, (S as LineSegment).Point.Y-Start.Y);
                        if (Direction)
                            PerpendicularVector.Negate();

                        PerpendicularVector = global::PathOperations.Ofset.PerpendicularVector(PerpendicularVector);
                        PerpendicularVector.Normalize();

                        PerpendicularVector *= (Ofset);

                        PathGeometry G2 = new PathGeometry();
                        PathFigure F2 = new PathFigure();
                        LineSegment S2 = new LineSegment();

                        F2.StartPoint = new Point(Start.X + PerpendicularVector.X, Start.Y + PerpendicularVector.Y);
                        S2.Point = new Point((S as LineSegment).Point.X + PerpendicularVector.X, (S as LineSegment).Point.Y + PerpendicularVector.Y);

                        F2.Segments.Add(S2);
                        G2.Figures.Add(F2);
                        G.Children.Add(G2);

                        Start = (S as LineSegment).Point;
                    }
                }
            }
            // The GeometryGroup replaces the clone's data, so the returned Path keeps P's other
            // properties.
            Clone.Data = G;
            return Clone;
        }

        /// <summary>
        /// Rotates by a quarter turn, mapping (x,y) to (-y,x), so (10,0) becomes (0,10) with the
        /// same length.
        /// </summary>
        public static Vector PerpendicularVector(Vector S)
        {
            return new Vector()
            {
                Y = S.X,
                X = -S.Y,
            };
        }
    }
}
