/*
 * Contract for turning one license string into a sequence of license entries.
 */
using System.Collections.Generic;

namespace Alrinor.Resources.License {
   public interface ILicenseParser {
      IEnumerable<ILicenseEntry> Parse(string license);
   }
}
