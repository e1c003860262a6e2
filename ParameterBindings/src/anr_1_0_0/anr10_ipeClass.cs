/*
 * Binds the "anr10_ipe" entry of a ParameterSet to the inherited ANR10 wrapper tree, and reports
 * through Valid whether that lookup and binding finished without throwing.
 */
namespace anr_1_0_0
{
	/// <summary>
	/// ANR10 Noise Reduction Semantic version.
	/// </summary>

	using RalnoZa;

    /// <summary>
    /// Revision numbers
    /// </summary>
	public class anr10_ipeClass : chromatix_anr10TypeClass
	{
		public const ushort MAJOR = 1;

		public const ushort MINOR = 0;

		public const ushort PATCH = 0;

		private bool m_valid;

		public anr10_ipeClass(ParameterSet pipeline)
			: base()
		{
			m_valid = true;
			try
			{
				this.Parameter = pipeline["anr10_ipe"];
			}
			catch
			{
				m_valid = false;
			}
		}

		public bool Valid
		{
			get
			{
				return m_valid;
			}
		}
	}

}
