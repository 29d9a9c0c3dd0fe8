/*
 * Mutable two-dimensional point with float coordinates, used as a reference type. Equality
 * compares coordinates, a point at the origin counts as empty, and the shared Empty instance
 * starts there.
 */
namespace MindFusion.Geometry.Geometry2D
{
    internal class PointF
    {
        internal PointF() {}

        public PointF(float x, float y)
        {
            _x = x;
            _y = y;
        }

        /// <summary>
        /// Equal only when both coordinates match and the runtime types are identical, so a derived
        /// point with the same coordinates is not equal to a plain PointF.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is PointF)
            {
                PointF p = (PointF)obj;
                if (p.X == this.X
                    && p.Y == this.Y)
                    return p.GetType().Equals(this.GetType());
            }

            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            // Doubled braces print literal braces, so a point at 1.5, 2 prints as {X=1.5, Y=2}.
            return string.Format("{{X={0}, Y={1}}}", _x, _y);
        }

        /// <summary>
        /// Compares only the coordinates and does not check the runtime type the way Equals does.
        /// </summary>
        public static bool operator == (PointF left, PointF right)
        {
            return left.X == right.X
                && left.Y == right.Y;
        }

        public static bool operator != (PointF left, PointF right)
        {
            return !(left == right);
        }

        public static readonly PointF Empty = new PointF();

        /// <summary>
        /// Return whether this point is empty
        /// </summary>
        public bool IsEmpty
        {
            // Any point at exactly 0, 0 reports empty, even one whose coordinates were set
            // explicitly.
            get 
            {
                return (_x == 0 && _y == 0);
            }
        }

        /// <summary>
        /// Gets or sets X coordinate
        /// </summary>
        public float X
        {
            get
            {
                return _x;
            }
            set
            {
                _x = value;
            }
        }

        /// <summary>
        /// Gets or sets Y coordinate
        /// </summary>
        public float Y
        {
            get
            {
                return _y;
            }
            set
            {
                _y = value;
            }
        }

        #region Fields

        float _x = 0;
        float _y = 0;

        #endregion
    }
}
