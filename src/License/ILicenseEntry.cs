/*
 * Declares read-only views of a license entry with a name, text and two links, each link held as
 * three strings plus a Uri.
 */
using System;

namespace Alrinor.Resources.License {
   public interface IHyperlinkEntry {
      String Preceeding { get; }
      String Hyperlink { get; }
      String Following { get; }
      Uri Uri { get; }
   }
   public interface ILicenseEntry {
      String Name { get; }
      /// <summary>
      /// Text is the only settable member of either interface.
      /// </summary>
      String Text { get; set; }
      IHyperlinkEntry HomePage { get; }
      IHyperlinkEntry EMail { get; }
   }
}
