/*
 * Names the five places an overlay can sit: the centre or one of the four corners.
 */
namespace Alrinor.Resources.Controls {
   public enum EOverlayPosition {
      Center,
      BottomLeft,
      BottomRight,
      TopLeft,
      TopRight,
   }
}
