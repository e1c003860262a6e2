/*
 * Binds the ds4to1 v1.1 root wrapper to the ParameterSet entry ds4to1v11_ipe, and Valid records
 * whether the lookup and binding completed.
 */
namespace ds4to1_1_1_0
{
   using RalnoZa;

   public class ds4to1v11_ipeClass : chromatix_ds4to1v11TypeClass
   {
      /// <summary>
      /// MAJOR, MINOR and PATCH are 1, 1 and 0, the same numbers as the 1_1_0 in the namespace
      /// name.
      /// </summary>
      public const ushort MAJOR = 1;
      public const ushort MINOR = 1;
      public const ushort PATCH = 0;

      bool m_valid = false;

      public ds4to1v11_ipeClass(ParameterSet pipeline) :
         base (null)
      {
         m_valid = true;
         try
         {
            Parameter = pipeline["ds4to1v11_ipe"];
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
