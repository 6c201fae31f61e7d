using SMath.Math.Numeric;

namespace GPCWrapper
{
	/// <summary>
	/// The triangle strips of a clip, each a matrix of rows X, Y.
	/// </summary>
	public class Tristrip
	{
		double[][,] strips;

		public Tristrip( double[][,] strips )
		{
			this.strips = strips;
		}

		/// <summary>
		/// A column matrix with one element a strip, that element the strip's vertices as a matrix of
		/// two columns X, Y.
		/// </summary>
		public TMatrix ToTMatrix()
		{
			TNumber[,] column = new TNumber[strips.Length, 1];
			for ( int s = 0; s < strips.Length; s++ )
			{
				TNumber[,] v = new TNumber[strips[s].GetLength( 0 ), 2];
				for ( int i = 0; i < v.GetLength( 0 ); i++ )
				{
					v[i, 0] = new TNumber( strips[s][i, 0] );
					v[i, 1] = new TNumber( strips[s][i, 1] );
				}
				column[s, 0] = new TNumber( new TMatrix( v ) );
			}
			return new TMatrix( column );
		}
	}
}
