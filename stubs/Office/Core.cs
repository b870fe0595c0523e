// Stand-in for the Office core types (Microsoft.Office.Core) that the add-in uses; not Office itself.
namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoTrue, msoFalse }

    public enum MsoShapeType { msoAutoShape, msoFreeform, msoPicture, msoGroup, msoTable }

    public enum MsoBevelType { msoBevelNone, msoBevelCircle }

    public enum MsoPresetCamera { msoCameraPerspectiveFront }

    public enum MsoAutoShapeType { msoShapeOval, msoShapeRectangle }
}
