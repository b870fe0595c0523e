/*
 * Checks the 3D buttons against the in-memory PowerPoint. Each test places shapes on a slide and
 * selects shapes, group children or slides. It then clicks one button by its label through a fresh
 * add-in and ribbon and reads the 3D settings back. xUnit makes a new instance for every test, so
 * each test starts with an empty slide in the active window and nothing selected. Group members
 * are kept only in their group's GroupItems and never in slide.Shapes, so the tests that expect
 * members to change show that a button reaches into groups.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;
using Xunit;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace ThreeD_Tools.Tests
{
    /// <summary>
    /// Each test starts the add-in as the host does and clicks a ribbon button by its label.
    /// </summary>
    public class RibbonTests
    {
        readonly PowerPoint.Application app = new PowerPoint.Application();
        readonly PowerPoint.Slide slide = new PowerPoint.Slide();

        public RibbonTests()
        {
            app.ActiveWindow.View.Slide = slide;
        }

        /// <summary>
        /// Builds a new add-in around this app, takes its ribbon and raises Load before any click.
        /// </summary>
        RibbonBase Start()
        {
            RibbonBase ribbon = new ThisAddIn(app).CreateRibbon();
            ribbon.PerformLoad();
            return ribbon;
        }

        /// <summary>
        /// Fails the test when no button has the label, so a renamed button cannot pass unnoticed.
        /// </summary>
        void Click(string label)
        {
            Assert.True(Start().PerformClick(label));
        }

        static PowerPoint.Shape Add(PowerPoint.Slide on, MsoShapeType type, float width, float height)
        {
            PowerPoint.Shape shape = Member(type, width, height);
            on.Shapes.Add(shape);
            return shape;
        }

        static PowerPoint.Shape Group(PowerPoint.Slide on, params PowerPoint.Shape[] members)
        {
            // The group is 0 by 0 and holds its members only in GroupItems; they are never added
            // to the slide's shapes.
            PowerPoint.Shape group = Add(on, MsoShapeType.msoGroup, 0, 0);
            group.GroupItems.AddRange(members);
            return group;
        }

        static PowerPoint.Shape Member(MsoShapeType type, float width, float height)
        {
            return new PowerPoint.Shape { Type = type, Width = width, Height = height };
        }

        /// <summary>
        /// The range copies the slide's shape list as it stands now, so call this after all shapes
        /// are added.
        /// </summary>
        void SelectShapes()
        {
            app.ActiveWindow.Selection.ShapeRange = new PowerPoint.ShapeRange(slide.Shapes);
        }

        static void AssertSphere(PowerPoint.Shape shape, float size)
        {
            PowerPoint.ThreeDFormat d = shape.ThreeD;
            Assert.Equal(MsoBevelType.msoBevelCircle, d.BevelTopType);
            Assert.Equal(MsoBevelType.msoBevelCircle, d.BevelBottomType);
            // A sphere has circle bevels on top and bottom, with both depths, both insets and Z
            // all equal to the given size.
            Assert.Equal(new[] { size, size, size, size, size }, new[] { d.BevelTopDepth, d.BevelTopInset, d.BevelBottomDepth, d.BevelBottomInset, d.Z });
        }

        static void AssertCamera(PowerPoint.Shape shape)
        {
            PowerPoint.ThreeDFormat d = shape.ThreeD;
            Assert.Equal(MsoPresetCamera.msoCameraPerspectiveFront, d.PresetCamera);
            // The tilted view is a front perspective camera with field of view 45 and rotations
            // 350, 10 and 0.
            Assert.Equal(new[] { 45f, 350f, 10f, 0f }, new[] { d.FieldOfView, d.RotationX, d.RotationY, d.RotationZ });
        }

        [Fact]
        public void Sphere_RoundsEachSelectedShapeByItsShorterSide_AndLeavesOtherTypes()
        {
            PowerPoint.Shape auto = Add(slide, MsoShapeType.msoAutoShape, 200, 120);
            PowerPoint.Shape picture = Add(slide, MsoShapeType.msoPicture, 80, 40);
            PowerPoint.Shape table = Add(slide, MsoShapeType.msoTable, 100, 100);
            PowerPoint.Shape small = Member(MsoShapeType.msoFreeform, 10, 30);
            Group(slide, small, Member(MsoShapeType.msoAutoShape, 50, 50));
            SelectShapes();

            // Each size is half the shorter side: 200x120 gives 60, 80x40 gives 20, and the 10x30
            // group member gives 5. The table is left with no 3D at all.
            Click("三维球形");

            AssertSphere(auto, 60);
            AssertSphere(picture, 20);
            AssertSphere(small, 5);
            Assert.Equal(MsoTriState.msoFalse, table.ThreeD.Visible);
        }

        [Fact]
        public void Sphere_OnSelectedChildren_ChangesOnlyThem()
        {
            PowerPoint.Shape chosen = Member(MsoShapeType.msoAutoShape, 20, 20);
            PowerPoint.Shape other = Member(MsoShapeType.msoAutoShape, 20, 20);
            Group(slide, chosen, other);
            SelectShapes();
            // Only one of the group's two members is a selected child, so the other must stay
            // untouched even though its group is in ShapeRange.
            app.ActiveWindow.Selection.ChildShapeRange = new PowerPoint.ShapeRange(new[] { chosen });

            Click("三维球形");

            AssertSphere(chosen, 10);
            Assert.Equal(MsoTriState.msoFalse, other.ThreeD.Visible);
        }

        [Fact]
        public void Sphere_OnSelectedSlides_ChangesTheirShapesAndGroupMembers()
        {
            PowerPoint.Slide second = new PowerPoint.Slide();
            PowerPoint.Shape first = Add(slide, MsoShapeType.msoAutoShape, 30, 40);
            PowerPoint.Shape member = Member(MsoShapeType.msoPicture, 8, 6);
            Group(second, member);
            // With slides selected, every shape on them counts. The 30x40 shape gives 15, and the
            // 8x6 picture, found only inside a group on the second slide, gives 3.
            app.ActiveWindow.Selection.SlideRange = new PowerPoint.SlideRange(new[] { slide, second });

            Click("三维球形");

            AssertSphere(first, 15);
            AssertSphere(member, 3);
        }

        [Fact]
        public void Sphere_WithNothingSelected_AddsAnOval()
        {
            // With nothing selected, a 100 by 100 shape is added and made a sphere of size 50.
            Click("三维球形");

            PowerPoint.Shape oval = Assert.Single(slide.Shapes);
            Assert.Equal(new[] { 100f, 100f }, new[] { oval.Width, oval.Height });
            AssertSphere(oval, 50);
        }

        [Fact]
        public void Cube_TiltsOnlyUnrotatedShapes_WithFlatBevels()
        {
            PowerPoint.Shape flat = Add(slide, MsoShapeType.msoAutoShape, 200, 120);
            PowerPoint.Shape rotated = Add(slide, MsoShapeType.msoAutoShape, 40, 40);
            // A RotationX of 30 marks this shape as already rotated. It keeps its rotations and
            // gets no camera, but its Z still becomes half of its 40 side.
            rotated.ThreeD.RotationX = 30;
            PowerPoint.Shape member = Member(MsoShapeType.msoFreeform, 10, 10);
            Group(slide, member);
            SelectShapes();

            Click("三维方型");

            AssertCamera(flat);
            AssertCamera(member);
            Assert.Equal(MsoBevelType.msoBevelNone, flat.ThreeD.BevelTopType);
            // The cube has no top bevel type but a top depth of half the shorter side, 60 for
            // 200x120, with inset 0 and Z also 60.
            Assert.Equal(new[] { 60f, 0f, 60f }, new[] { flat.ThreeD.BevelTopDepth, flat.ThreeD.BevelTopInset, flat.ThreeD.Z });
            Assert.Null(rotated.ThreeD.PresetCamera);
            Assert.Equal(new[] { 30f, 0f, 0f }, new[] { rotated.ThreeD.RotationX, rotated.ThreeD.RotationY, rotated.ThreeD.RotationZ });
            Assert.Equal(20f, rotated.ThreeD.Z);
        }

        [Fact]
        public void Cube_WithNothingSelected_AddsATiltedSquare()
        {
            Click("三维方型");

            PowerPoint.Shape square = Assert.Single(slide.Shapes);
            Assert.Equal(new[] { 100f, 100f, 50f }, new[] { square.Width, square.Height, square.ThreeD.Z });
            AssertCamera(square);
        }

        [Fact]
        public void ClearTop_RemovesOnlyTheTopBevel_OfShapesWith3D()
        {
            PowerPoint.Shape sphere = Add(slide, MsoShapeType.msoAutoShape, 20, 20);
            sphere.ThreeD.BevelTopType = MsoBevelType.msoBevelCircle;
            sphere.ThreeD.BevelBottomType = MsoBevelType.msoBevelCircle;
            sphere.ThreeD.BevelBottomDepth = 10;
            PowerPoint.Shape plain = Add(slide, MsoShapeType.msoAutoShape, 20, 20);
            PowerPoint.Shape member = Member(MsoShapeType.msoAutoShape, 20, 20);
            member.ThreeD.BevelTopType = MsoBevelType.msoBevelCircle;
            Group(slide, member);
            SelectShapes();

            // Having 3D means Visible is on, which in this stub holds once any 3D value is set, so
            // the plain shape must stay without any.
            Click("清除顶部效果");

            Assert.Equal(MsoBevelType.msoBevelNone, sphere.ThreeD.BevelTopType);
            Assert.Equal(MsoBevelType.msoBevelCircle, sphere.ThreeD.BevelBottomType);
            Assert.Equal(10f, sphere.ThreeD.BevelBottomDepth);
            Assert.Equal(MsoTriState.msoFalse, plain.ThreeD.Visible);
            Assert.Equal(MsoBevelType.msoBevelNone, member.ThreeD.BevelTopType);
        }

        [Fact]
        public void ClearTop_OnSelectedSlides_ClearsTheirShapesAndGroupMembers()
        {
            // The sphere test leaves a table alone, but here a table's top bevel is expected to be
            // cleared.
            PowerPoint.Shape shape = Add(slide, MsoShapeType.msoTable, 20, 20);
            shape.ThreeD.BevelTopType = MsoBevelType.msoBevelCircle;
            PowerPoint.Shape member = Member(MsoShapeType.msoAutoShape, 20, 20);
            member.ThreeD.BevelTopType = MsoBevelType.msoBevelCircle;
            Group(slide, member);
            app.ActiveWindow.Selection.SlideRange = new PowerPoint.SlideRange(new[] { slide });

            Click("清除顶部效果");

            Assert.Equal(MsoBevelType.msoBevelNone, shape.ThreeD.BevelTopType);
            Assert.Equal(MsoBevelType.msoBevelNone, member.ThreeD.BevelTopType);
        }

        [Fact]
        public void MirrorPanel_OpensOneAtATime_AndANewOneOnceClosed()
        {
            RibbonBase ribbon = Start();
            // Two clicks on one ribbon must still leave a single panel open. After it is closed, a
            // click opens a different one.
            ribbon.PerformClick("形状镜像设置");
            ribbon.PerformClick("形状镜像设置");
            Heidong first = Assert.Single(Application.OpenForms.OfType<Heidong>());

            first.Close();
            ribbon.PerformClick("形状镜像设置");

            Heidong second = Assert.Single(Application.OpenForms.OfType<Heidong>());
            Assert.NotSame(first, second);
            // Closes the panel so it does not stay in Application.OpenForms for later tests.
            second.Close();
        }
    }
}
