/*
 * Binds the top-level wrapper to the pipeline's gic30_bps entry; Valid is false if the lookup or
 * the binding threw anything.
 */
using RalnoZa;

namespace gic_3_0_0
{
	public class gic30_bpsClass : chromatix_gic30TypeClass
	{
		public const ushort MAJOR = 3;
		public const ushort MINOR = 0;
		public const ushort PATCH = 0;
		private bool m_valid = false;

		public gic30_bpsClass(ParameterSet pipeline)
			: base()
		{
			m_valid = true;
			try
			{
				Parameter = pipeline["gic30_bps"];
			}
			catch
			{
				m_valid = false;
			}
		}

		public bool Valid
		{
			get { return m_valid; }
		}
	}
}
