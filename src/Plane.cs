/*
 * Provides two geometry helpers: a fixed palette of 13 colours and an infinite plane. The plane is
 * stored as a normal, a point on it and an offset d, so every point x on it satisfies normal·x + d
 * = 0. Setting Normal or Point recomputes d. Both intersect methods return 0 for no intersection,
 * 1 when the line lies in the plane or the planes coincide, and 2 when they fill in the result.
 */
namespace PhylloTree 
{
  /// <summary>
  /// Constructing an instance fills the shared static array. rgb is therefore null until the first
  /// DiffColors is created, and each later construction replaces it with the same colours.
  /// </summary>
  public class DiffColors 
  {
    public static ColorRGB[] rgb;

    public static int size = 13;

    public DiffColors()
    {
      int n = 0;
      rgb = new ColorRGB[size];
      rgb[n++] = new ColorRGB(191, 5, 1);
      rgb[n++] = new ColorRGB(28, 9, 123);
      rgb[n++] = new ColorRGB(8, 132, 17);
      rgb[n++] = new ColorRGB(195, 152, 3);
      rgb[n++] = new ColorRGB(158, 6, 156);
      rgb[n++] = new ColorRGB(254,50,131);
      rgb[n++] = new ColorRGB(246,232,0);
      rgb[n++] = new ColorRGB(123,71,9);
      rgb[n++] = new ColorRGB(238,118,0);
      rgb[n++] = new ColorRGB(59,196,253);
      rgb[n++] = new ColorRGB(185,254,167);
      rgb[n++] = new ColorRGB(255,255,255);
      rgb[n++] = new ColorRGB(0,0,0);
    }
  }

  /// <summary>
  /// This class represents an infinite plane.
  /// </summary>
  public class Plane 
  {
    private Vector3d normal;
    private Point3d point;
    public Plane() : this(new Vector3d(0.0,1.0,0.0), new Point3d()) { }
    private double d = 0.0;
    public Plane(Vector3d normal, Point3d point) 
    {
      this.normal = normal;
      this.point = point;
      resetD();
    }
    private void resetD() 
    {
      // d = -(n·p). For example, normal (0,1,0) through (0,2,0) gives d = -2, which is the plane y
      // = 2.
      d = -(normal.X*point.X+normal.Y*point.Y+normal.Z*point.Z);
    }
    public Vector3d Normal 
    {
      get 
      {
        return normal;
      }
      set
      {
        normal = value;
        resetD();
      }
    }
    public Point3d Point 
    {
      get 
      {
        return point;
      }
      set 
      {
        point = value;
        resetD();
      }
    }
    public override string ToString() 
    {
      return "Plane: Point: "+point.ToString()+" Normal: "+normal.ToString();
    }
    /// <summary>
    /// Solves n·(P + tD) + d = 0 for t and returns the point at that t. A direction with zero dot
    /// product against the normal means the line is parallel, and then only whether its point lies
    /// in the plane decides between 1 and 0. result is written only when 2 is returned.
    /// </summary>
    public int intersect(StraightLine3d line, ref Point3d result) 
    {
      if(line.Direction.Dot(normal)==0.0) 
      {
        if(isOn(line.Point)) return 1;
        return 0;
      }
      double value = -(line.Point.X*normal.X+line.Point.Y*normal.Y+line.Point.Z*normal.Z+d)/normal.Dot(line.Direction);
      result.X = line.Point.X+value*line.Direction.X;
      result.Y = line.Point.Y+value*line.Direction.Y;
      result.Z = line.Point.Z+value*line.Direction.Z;
      return 2;
    }
    public bool isOn(Point3d point) 
    {
      // The test uses exact floating-point equality with no tolerance.
      if(point.X*normal.X+point.Y*normal.Y+point.Z*normal.Z+d==0.0) return true;
      return false;
    }
    /// <summary>
    /// The cross product of the two normals gives the line direction v. If v is zero the planes are
    /// parallel, and the result is 1 or 0 depending on whether p's point satisfies this plane.
    /// Otherwise the coordinate where v is largest in magnitude is set to 0, and the other two are
    /// solved from both plane equations, which keeps the divisor as large as possible. For y = 0
    /// and x = 1, v lies along Z, so z = 0 and the point is (1, 0, 0).
    /// </summary>
    public int intersect(Plane p, ref StraightLine3d result) 
    {
      Vector3d u = p.normal;
      Vector3d v = new Vector3d();
      v.Cross(normal,u);
      if(v.isNull()) 
      {
        Point3d p2 = p.Point;
        double value = normal.X*p2.X+normal.Y*p2.Y+normal.Z*p2.Z+d;
        if(value==0.0) return 1;
        return 0;
      } 
      else
      {
        double vx_abs = (v.X>=0.0)?v.X:-v.X;
        double vy_abs = (v.Y>=0.0)?v.Y:-v.Y;
        double vz_abs = (v.Z>=0.0)?v.Z:-v.Z;
        int maximum_index;
        if(vx_abs>vy_abs) 
        {
          if(vx_abs>vz_abs) maximum_index = 1;
          else maximum_index = 3;
        } 
        else 
        {
          if(vy_abs>vz_abs) maximum_index = 2;
          else maximum_index = 3;
        }
        Point3d intersection_point = new Point3d();
        double a,b;
        Vector3d v1 = new Vector3d(point);
        a = -v1.Dot(normal);
        Vector3d v2 = new Vector3d(p.Point);
        b = -v2.Dot(p.normal);
        switch(maximum_index) 
        {
          case 1:
            intersection_point.X = 0.0;
            intersection_point.Y = (b*normal.Z-a*u.Z)/v.X;
            intersection_point.Z = (a*u.Y-b*normal.Y)/v.X;
            break;
          case 2:
            intersection_point.X = (a*u.Z-b*normal.Z)/v.Y;
            intersection_point.Y = 0.0;
            intersection_point.Z = (b*normal.X-a*u.X)/v.Y;
            break;
          case 3:
            intersection_point.X = (b*normal.Y-a*u.Y)/v.Z;
            intersection_point.Y = (a*u.X-b*normal.X)/v.Z;
            intersection_point.Z = 0.0;
            break;
        }
        result.Point = intersection_point;
        Point3d point2 = new Point3d();
        point2.Add(intersection_point,v);
        // point2 minus the found point is v itself, so the direction is the unnormalised cross
        // product.
        result.Direction = new Vector3d(point2-intersection_point);         
        return 2;
      }
    }

  }
}
