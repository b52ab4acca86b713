/*
 * Describes an infinite 3D line by a point on it and a direction vector, and measures how far a
 * point lies from that line.
 */
namespace PhylloTree
{
	public class StraightLine3d
	{
		Point3d		point;
		Vector3d	direction;

		public StraightLine3d()
		{
			point		= new Point3d();
			direction	= new Vector3d( 1, 0, 0);
		}

		public StraightLine3d( Point3d point, Vector3d direction)
		{
			this.point		= point;
			this.direction	= direction;
		}

		public Point3d Point
		{
			get { return point;} 
			set { point		= value;}
		}

		public Vector3d Direction
		{
			get { return direction;} 
			set { direction	= value;}
		}

		public override string ToString()
		{
			return "Straight Line: Point: " + point.ToString() + " direction: " + direction.ToString();
		}

		/// <summary>
		/// Divides |(po - point) × direction| by |direction|, so direction need not be unit length;
		/// point (0,0,0), direction (2,0,0) and po (3,4,0) give |(0,0,-8)|/2 = 4.
		/// </summary>
		public double distance( Point3d po)
		{
			Vector3d p = new Vector3d( po);
			Vector3d pr = new Vector3d( point);
			Vector3d prp = new Vector3d();
			prp.Sub( p, pr);

			Vector3d prc = new Vector3d();
			prc.Cross( prp, direction);
			double d =  prc.Length()/direction.Length();


			return d;
		}

	}
}
