/*
 * Clips two polygon matrices using a chosen operation and returns the result as a triangle-strip
 * matrix. GetTermInfo supplies the name, a localized description and the argument kinds, IsSupport
 * matches terms by name and arity, and NumericEvaluation builds both polygons and runs the clip.
 */
using SMath.Manager;
using smath = SMath.Math;
using SMath.Math.Numeric;

namespace GPCWrapper.Primitives
{
	internal static class gpc_tristrip_clip
	{
		public const int ARGS_COUNT = 3;
		
		public static string Name = "gpc_tristrip_clip";

		static string[] langEng = {
	    "(O, P1, P2) Performs the chosen operation to"
      + " the two polygons and returns the result as"
      + " a tristrip, O = (0 - Differece, 1 - Intersection,"
      + " 2 - XOr, 3 - Union)"
	    };
		static string[] langRus = {
	    "(O, P1, P2) Операция с двумя многоугольниками в формате GPC,"
      + " возвращает матрицу TriStrip, O = (0 - Differece, 1 - Intersection,"
      + " 2 - XOr, 3 - Union)"
	    };

		public static TermInfo GetTermInfo(SessionProfile sessionProfile)
		{
			// The session profile is not consulted, so this overload always yields the English
			// description.
			return GetTermInfo("ENG");
		}
		public static TermInfo GetTermInfo(string lang)
		{
			string description;
			if (lang == "RUS"
        || lang == "UKR" 
        || lang == "BEL")
				description = langRus[0];
			else
				description = langEng[0];
			
			return new TermInfo(Name, TermType.Function, description, FunctionSections.Normal, true,
                new ArgumentInfo(ArgumentSections.Real),
                new ArgumentInfo(ArgumentSections.Matrix),
				new ArgumentInfo(ArgumentSections.Matrix));
		}
		
		public static bool IsSupport(Term root)
		{
			// A term with the right name but two or four arguments is not matched.
			if (root.Text == Name && root.ArgsCount == ARGS_COUNT)
                return true;
			return false;
		}

		public static bool ExpressionEvaluation(Term root, Term[][] args, 
			ref smath.Store context, ref Term[] result)
		{
			return true;
		}
		
		public static bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
		{
      var p1 = new Polygon((TMatrix)args[1]);
      var p2 = new Polygon((TMatrix)args[2]);
      // The double-to-int cast truncates the operation code, so 1.9 selects the same operation as
      // 1.
      var res = p1.ClipToTristrip((GpcOperation)(int)args[0].obj.ToDouble(), p2);
      
      result = (TNumber)res.ToTMatrix();
			return true;
		}
	}
}
