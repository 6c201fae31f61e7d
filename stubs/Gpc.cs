// Replacement for the General Polygon Clipper (GPC) C library, which cannot be had here: it holds only the
// call that Polygon makes and hands the clipping on to Clipper2.
using Clipper2Lib;

namespace GPC
{
	public static class Gpc
	{
		// Decimal places Clipper2 keeps of each coordinate.
		const int Precision = 8;

		// Indexed by gpc_op: 0 difference, 1 intersection, 2 xor, 3 union.
		static readonly ClipType[] ops = { ClipType.Difference, ClipType.Intersection, ClipType.Xor, ClipType.Union };

		/// <summary>
		/// Clips the subject contours by the clip contours, both filled even-odd, and returns the result
		/// as triangle strips; each contour and strip is a matrix of rows X, Y.
		/// </summary>
		public static double[][,] gpc_tristrip_clip( int op, double[][,] subject, double[][,] clip )
		{
			PathsD result = Clipper.BooleanOp( ops[op], ToPaths( subject ), ToPaths( clip ), FillRule.EvenOdd, Precision );
			PathsD triangles;
			Clipper.Triangulate( result, Precision, out triangles );
			double[][,] strips = new double[triangles.Count][,];
			for ( int s = 0; s < strips.Length; s++ )
			{
				strips[s] = new double[triangles[s].Count, 2];
				for ( int i = 0; i < triangles[s].Count; i++ )
				{
					strips[s][i, 0] = triangles[s][i].x;
					strips[s][i, 1] = triangles[s][i].y;
				}
			}
			return strips;
		}

		static PathsD ToPaths( double[][,] contours )
		{
			PathsD paths = new PathsD();
			foreach ( double[,] contour in contours )
			{
				PathD path = new PathD();
				for ( int i = 0; i < contour.GetLength( 0 ); i++ )
					path.Add( new PointD( contour[i, 0], contour[i, 1] ) );
				paths.Add( path );
			}
			return paths;
		}
	}
}
