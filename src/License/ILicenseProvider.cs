/*
 * Contract for getting a license as a string, the type ILicenseParser.Parse accepts.
 */
namespace Alrinor.Resources.License {
   public interface ILicenseProvider {
      string Get();
   }
}
