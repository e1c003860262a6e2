/*
 * Binds a chromatix_dsx10TypeClass wrapper to the ParameterSet entry dsx10_ife_video_full_dc4, and
 * Valid records whether the lookup and assignment completed.
 */
namespace dsx_1_0_0
{
   using RalnoZa;

   public class dsx10_ife_video_full_dc4Class : chromatix_dsx10TypeClass
   {
      public const ushort MAJOR = 1;
      public const ushort MINOR = 0;
      public const ushort PATCH = 0;

      bool m_valid = false;

      public dsx10_ife_video_full_dc4Class(ParameterSet pipeline) :
         base (null)
      {
         // Any exception raised while looking up the entry or assigning Parameter is caught, which
         // leaves this flag false.
         m_valid = true;
         try
         {
            Parameter = pipeline["dsx10_ife_video_full_dc4"];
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
