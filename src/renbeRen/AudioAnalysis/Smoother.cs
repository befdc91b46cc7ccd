/*
 * Stateless base class whose SmoothPoint enum selects no smoothing or a 3, 5, 7 or 9 point window.
 */
namespace renbeRen.AudioAnalysis
{
	public class Smoother
	{
		public enum SmoothPoint
		{
			None,
			Point3,
			Point5,
			Point7,
			Point9
		}

		public Smoother()
		{
		}
	}
}
