/*
 * Routes the host's calls to two primitives: each evaluation asks gpc_tristrip_clip, then
 * gpc_write_polygon, whether it supports the term and forwards the call to the first that does,
 * returning false when neither does. The registered term list keeps the same order, clip first.
 */
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using GPCWrapper.Primitives;

namespace GPCWrapper
{
	/// <summary>
	/// The plug-in that SMath Studio loads: it registers the primitives and hands each call to the
	/// one that supports it.
	/// </summary>
	public class GpcPlugin : IPluginHandleEvaluation
	{
		public TermInfo[] GetTermsHandled( SessionProfile sessionProfile )
		{
			return new TermInfo[] { gpc_tristrip_clip.GetTermInfo( sessionProfile ), gpc_write_polygon.GetTermInfo() };
		}

		public bool ExpressionEvaluation( Term root, Term[][] args, ref Store context, ref Term[] result )
		{
			if ( gpc_tristrip_clip.IsSupport( root ) )
				return gpc_tristrip_clip.ExpressionEvaluation( root, args, ref context, ref result );
			if ( gpc_write_polygon.IsSupport( root ) )
				return gpc_write_polygon.ExpressionEvaluation( root, args, ref context, ref result );
			// False tells the host the term is not handled here; result is not assigned.
			return false;
		}

		public bool NumericEvaluation( Term root, TNumber[] args, ref TNumber result )
		{
			if ( gpc_tristrip_clip.IsSupport( root ) )
				return gpc_tristrip_clip.NumericEvaluation( root, args, ref result );
			if ( gpc_write_polygon.IsSupport( root ) )
				return gpc_write_polygon.NumericEvaluation( root, args, ref result );
			return false;
		}
	}
}
