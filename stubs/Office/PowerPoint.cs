// Stand-in for PowerPoint's object model (Microsoft.Office.Interop.PowerPoint): plain in-memory
// objects holding what the add-in reads and writes; not PowerPoint.
using System.Collections.Generic;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// PowerPoint's enum also has ppSelectionText, which this stub lacks, so a text selection
    /// cannot arise here.
    /// </summary>
    public enum PpSelectionType { ppSelectionNone, ppSelectionSlides, ppSelectionShapes }

    public class Application
    {
        public DocumentWindow ActiveWindow { get; } = new DocumentWindow();
    }

    public class DocumentWindow
    {
        public Selection Selection { get; } = new Selection();
        public View View { get; } = new View();
    }

    public class View
    {
        public Slide Slide { get; set; }
    }

    /// <summary>
    /// The host sets what is selected; the type follows from it.
    /// </summary>
    public class Selection
    {
        public ShapeRange ShapeRange { get; set; }
        public ShapeRange ChildShapeRange { get; set; }
        public SlideRange SlideRange { get; set; }

        public bool HasChildShapeRange => ChildShapeRange != null;

        public PpSelectionType Type => ShapeRange != null ? PpSelectionType.ppSelectionShapes
            : SlideRange != null ? PpSelectionType.ppSelectionSlides : PpSelectionType.ppSelectionNone;
    }

    public class ShapeRange
    {
        readonly List<Shape> shapes;

        public ShapeRange(IEnumerable<Shape> shapes)
        {
            this.shapes = new List<Shape>(shapes);
        }

        public int Count => shapes.Count;

        /// <summary>
        /// Counts from 1, as Office collections do.
        /// </summary>
        public Shape this[int index] => shapes[index - 1];
    }

    public class SlideRange : List<Slide>
    {
        public SlideRange(IEnumerable<Slide> slides) : base(slides) { }
    }

    public class Slide
    {
        public Shapes Shapes { get; } = new Shapes();
    }

    public class Shapes : List<Shape>
    {
        public Shape AddShape(MsoAutoShapeType type, float left, float top, float width, float height)
        {
            // The autoshape type, left and top are ignored here, while PowerPoint draws the named
            // shape at that position.
            Shape shape = new Shape { Type = MsoShapeType.msoAutoShape, Width = width, Height = height };
            Add(shape);
            return shape;
        }
    }

    public class Shape
    {
        public MsoShapeType Type { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public ThreeDFormat ThreeD { get; } = new ThreeDFormat();
        /// <summary>
        /// Every shape gets an empty list here, while PowerPoint raises an error when GroupItems is
        /// read on a shape that is not a group.
        /// </summary>
        public List<Shape> GroupItems { get; } = new List<Shape>();
    }

    public class ThreeDFormat
    {
        public MsoBevelType BevelTopType { get; set; }
        public float BevelTopDepth { get; set; }
        public float BevelTopInset { get; set; }
        public MsoBevelType BevelBottomType { get; set; }
        public float BevelBottomDepth { get; set; }
        public float BevelBottomInset { get; set; }
        public float Z { get; set; }
        public float RotationX { get; set; }
        public float RotationY { get; set; }
        public float RotationZ { get; set; }
        public float FieldOfView { get; set; }
        public MsoPresetCamera? PresetCamera { get; private set; }

        public void SetPresetCamera(MsoPresetCamera camera)
        {
            PresetCamera = camera;
        }

        /// <summary>
        /// On once the shape has any 3D setting.
        /// </summary>
        public MsoTriState Visible =>
            BevelTopType != MsoBevelType.msoBevelNone || BevelBottomType != MsoBevelType.msoBevelNone
            || BevelTopDepth != 0 || BevelTopInset != 0 || BevelBottomDepth != 0 || BevelBottomInset != 0 || Z != 0
            || RotationX != 0 || RotationY != 0 || RotationZ != 0 || FieldOfView != 0 || PresetCamera != null
            ? MsoTriState.msoTrue : MsoTriState.msoFalse;
    }
}
