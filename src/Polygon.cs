using System.Globalization;
using System.IO;
using SMath.Math.Numeric;
using GPC;

namespace GPCWrapper
{
	/// <summary>
	/// A GPC polygon: its contours, each a matrix of rows X, Y, and for each whether it is a hole.
	/// </summary>
	public class Polygon
	{
		double[][,] contours;
		bool[] holes;

		/// <summary>
		/// A polygon of one contour, not a hole, from a vertex matrix of two columns X, Y.
		/// </summary>
		public Polygon( TMatrix vertices )
		{
			TNumber[,] v = vertices.Elements;
			double[,] contour = new double[v.GetLength( 0 ), 2];
			for ( int i = 0; i < v.GetLength( 0 ); i++ )
			{
				contour[i, 0] = v[i, 0].obj.ToDouble();
				contour[i, 1] = v[i, 1].obj.ToDouble();
			}
			contours = new double[][,] { contour };
			holes = new bool[] { false };
		}

		/// <summary>
		/// Clips this polygon (subject) by the other (clip) and returns the result as a tristrip.
		/// </summary>
		public Tristrip ClipToTristrip( GpcOperation operation, Polygon clip )
		{
			return new Tristrip( Gpc.gpc_tristrip_clip( (int)operation, contours, clip.contours ) );
		}

		/// <summary>
		/// Writes the polygon in GPC's text format; the hole flag lines only when writeHoleFlags is set.
		/// </summary>
		public void Save( string filename, bool writeHoleFlags )
		{
			using ( StreamWriter writer = new StreamWriter( filename ) )
			{
				writer.WriteLine( contours.Length );
				for ( int c = 0; c < contours.Length; c++ )
				{
					double[,] v = contours[c];
					writer.WriteLine( v.GetLength( 0 ) );
					if ( writeHoleFlags )
						writer.WriteLine( holes[c] ? 1 : 0 );
					for ( int i = 0; i < v.GetLength( 0 ); i++ )
						writer.WriteLine( v[i, 0].ToString( "R", CultureInfo.InvariantCulture ) + " " + v[i, 1].ToString( "R", CultureInfo.InvariantCulture ) );
				}
			}
		}
	}
}
