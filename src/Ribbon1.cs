/*
 * Adds 3D effects to PowerPoint shapes from ribbon buttons. Ribbon1_Load stores the host
 * Application in app, and every click handler reads the active window's selection through it. The
 * sphere and box handlers share one walk over the selection. Selected shapes are used first,
 * narrowed to ChildShapeRange when the user picked items inside a group. Otherwise every shape on
 * each selected slide is used. With neither kind of selection, a new 100 by 100 shape is inserted
 * instead. The clear-top handler walks the selection the same way, but it shows a message rather
 * than inserting anything.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using MsoTriState = Microsoft.Office.Core.MsoTriState;

namespace ThreeD_Tools
{
    public partial class Ribbon1 : RibbonBase
    {
        /// <summary>
        /// Host application, assigned once in Ribbon1_Load; every click handler dereferences it, so
        /// the ribbon must have loaded before any button can work.
        /// </summary>
        PowerPoint.Application app;
        /// <summary>
        /// Holds the only Heidong window this ribbon opens; button1_Click replaces it only when it
        /// is null or has been disposed.
        /// </summary>
        Heidong m_mirrorPanelForm = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer-created ribbon controls; only the click handlers for button1 to button4 appear
        /// here, wired by name.
        /// </summary>
        internal RibbonGroup group1;
        internal RibbonButton button1;
        internal RibbonGroup group2;
        internal RibbonButton button2;
        internal RibbonButton button3;
        internal RibbonMenu menu2;
        internal RibbonButton button4;
        internal RibbonButton button5;
        internal RibbonButton button6;
        internal RibbonSeparator separator1;
        internal RibbonButton button7;
        internal RibbonMenu menu3;
        internal RibbonButton button8;
        internal RibbonButton button9;
        internal RibbonButton button10;
        internal RibbonGroup group3;
        internal RibbonButton button11;
        internal RibbonButton button12;
        internal RibbonSeparator separator2;
        internal RibbonButton button13;
        internal RibbonSplitButton splitButton1;
        internal RibbonButton button14;
        internal RibbonButton button15;
        internal RibbonButton button16;
        internal RibbonGroup group4;
        internal RibbonButton button17;
        internal RibbonButton button18;
        internal RibbonButton button19;
        internal RibbonButton button21;
        internal RibbonButton button22;
        internal RibbonButton button20;
        internal RibbonMenu menu4;
        internal RibbonButton button23;
        internal RibbonButton button24;
        internal RibbonSeparator separator3;
        internal RibbonButton button25;
        internal RibbonButton button26;
        internal RibbonButton button27;
        internal RibbonButton button28;
        internal RibbonSeparator separator4;
        internal RibbonButton button29;
        internal RibbonButton button30;
        internal RibbonButton button31;
        internal RibbonSeparator separator5;
        internal RibbonButton button32;
        internal RibbonButton button33;
        internal RibbonEditBox editBox1;
        internal RibbonButton button34;
        internal RibbonGroup group5;
        internal RibbonButton button35;
        internal RibbonButton button36;
        internal RibbonSplitButton splitButton2;
        internal RibbonMenu menu1;
        internal RibbonButton button37;
        internal RibbonButton button38;
        internal RibbonButton button39;
        internal RibbonButton button40;
        internal RibbonGroup group6;
        internal RibbonButton button41;
        internal RibbonButton button42;
        internal RibbonSeparator separator7;
        internal RibbonGroup group7;
        internal RibbonButton button43;
        internal RibbonButton button44;
        internal RibbonButton button45;
        internal RibbonButton button46;
        internal RibbonButton button47;
        internal RibbonMenu menu5;
        internal RibbonButton button48;
        internal RibbonButton button49;
        internal RibbonButton button50;
        internal RibbonButton button51;
        internal RibbonButton button52;
        internal RibbonButton button53;
        internal RibbonButton button54;
        internal RibbonButton button55;
        internal RibbonEditBox editBox2;
        internal RibbonButton button56;
        internal RibbonButton button57;
        internal RibbonGroup group9;
        internal RibbonEditBox editBox3;
        internal RibbonEditBox editBox4;
        internal RibbonButton button59;
        internal RibbonButton button58;
        internal RibbonButton button60;
        internal RibbonBox box1;
        internal RibbonSeparator separator9;
        internal RibbonBox box2;
        internal RibbonSeparator separator6;
        internal RibbonButton button61;
        internal RibbonButton button66;
        internal RibbonButton button67;
        internal RibbonButton button64;
        internal RibbonButton button62;
        internal RibbonButton button65;
        internal RibbonButton button63;
        internal RibbonSeparator separator10;
        internal RibbonButton button68;

        /// <summary>
        /// Runs when the ribbon loads and caches the application object the handlers below rely on.
        /// </summary>
        private void Ribbon1_Load(object sender, RibbonUIEventArgs e)
        {
            app = Globals.ThisAddIn.Application;
        }

        /// <summary>
        /// Opens the Heidong window at most once at a time; clicking again while it is still open
        /// does nothing, not even bringing it to the front.
        /// </summary>
        private void button1_Click(object sender, RibbonControlEventArgs e)
        {// 形状镜像设置
            // IsDisposed turns true after the user closes the form, so closing and clicking again
            // creates a fresh instance rather than reusing a dead one.
            if (m_mirrorPanelForm == null || m_mirrorPanelForm.IsDisposed)
            {
                m_mirrorPanelForm = new Heidong();
                m_mirrorPanelForm.Show();
            }
        }
        
        /// <summary>
        /// Turns shapes into spheres by giving both faces a circle bevel whose depth and inset
        /// equal half the shorter side. For example, a 200 by 100 shape gets 50 on every bevel
        /// value and on Z.
        /// </summary>
        private void button2_Click(object sender, RibbonControlEventArgs e)
        {// 三维球形
            // Which branch runs depends on the selection type: shapes, slides, or anything else,
            // such as no selection or a text cursor.
            PowerPoint.Selection selection = app.ActiveWindow.Selection;
            if (selection.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                PowerPoint.ShapeRange shapeRange = selection.ShapeRange;
                // When the user has selected items inside a group, only those children are
                // processed rather than the whole group.
                if (selection.HasChildShapeRange)
                {
                    shapeRange = selection.ChildShapeRange;
                }
                // Office collections are 1-based, so the index runs from 1 to Count inclusive.
                for (int x = 1; x <= shapeRange.Count; x++)
                {
                    PowerPoint.Shape shape = shapeRange[x];
                    // Only auto shapes, freeforms and pictures are changed; groups go to the
                    // branch below and every other type, such as text boxes or tables, is skipped
                    // silently.
                    if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoAutoShape || shape.Type == Microsoft.Office.Core.MsoShapeType.msoFreeform || shape.Type == Microsoft.Office.Core.MsoShapeType.msoPicture)
                    {
                        // Halving both sides and taking the smaller gives a bevel that reaches
                        // exactly to the centre of the shorter dimension. A 100 by 100 oval gets
                        // 50, which matches the constants used for a new shape below.
                        float DeptWidth = shape.Width / 2;
                        float DeptHeight = shape.Height / 2;
                        float DeptMin = Math.Min(DeptWidth, DeptHeight);

                        // The top and bottom faces get the same circle type, depth and inset, so
                        // the shape comes out the same on both sides.
                        shape.ThreeD.BevelBottomType = Microsoft.Office.Core.MsoBevelType.msoBevelCircle;
                        shape.ThreeD.BevelBottomDepth = DeptMin;
                        shape.ThreeD.BevelBottomInset = DeptMin;
                        shape.ThreeD.BevelTopType = Microsoft.Office.Core.MsoBevelType.msoBevelCircle;
                        shape.ThreeD.BevelTopDepth = DeptMin;
                        shape.ThreeD.BevelTopInset = DeptMin;
                        // Z is given the same DeptMin value as the bevels.
                        shape.ThreeD.Z = DeptMin;

                    }
                    else if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoGroup)
                    {
                        // Each member of a group gets its own DeptMin from its own size, so
                        // differently sized members get different bevels. Member types are not
                        // filtered here, unlike at the top level.
                        foreach (PowerPoint.Shape g in shape.GroupItems)
                        {
                            float DeptWidth = g.Width / 2;
                            float DeptHeight = g.Height / 2;
                            float DeptMin = Math.Min(DeptWidth, DeptHeight);
                            g.ThreeD.BevelBottomType = Microsoft.Office.Core.MsoBevelType.msoBevelCircle;
                            g.ThreeD.BevelBottomDepth = DeptMin;
                            g.ThreeD.BevelBottomInset = DeptMin;
                            g.ThreeD.BevelTopType = Microsoft.Office.Core.MsoBevelType.msoBevelCircle;
                            g.ThreeD.BevelTopDepth = DeptMin;
                            g.ThreeD.BevelTopInset = DeptMin;
                            g.ThreeD.Z = DeptMin;
                        }
                    }
                }
            }
            else if (selection.Type == PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                // A slide selection, as in the thumbnail pane, applies the same rules to every
                // shape on each selected slide, whatever the shape is.
                PowerPoint.SlideRange slideRange = selection.SlideRange;
                foreach (PowerPoint.Slide slide in slideRange)
                {
                    foreach (PowerPoint.Shape shape in slide.Shapes)
                    {
                        if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoAutoShape || shape.Type == Microsoft.Office.Core.MsoShapeType.msoFreeform || shape.Type == Microsoft.Office.Core.MsoShapeType.msoPicture)
                        {
                            float DeptWidth = shape.Width / 2;
                            float DeptHeight = shape.Height / 2;
                            float DeptMin = Math.Min(DeptWidth, DeptHeight);
                            shape.ThreeD.BevelBottomType = Microsoft.Office.Core.MsoBevelType.msoBevelCircle;
                            shape.ThreeD.BevelBottomDepth = DeptMin;
                            shape.ThreeD.BevelBottomInset = DeptMin;
                            shape.ThreeD.BevelTopType = Microsoft.Office.Core.MsoBevelType.msoBevelCircle;
                            shape.ThreeD.BevelTopDepth = DeptMin;
                            shape.ThreeD.BevelTopInset = DeptMin;
                            shape.ThreeD.Z = DeptMin;
                        }
                        else if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoGroup)
                        {
                            foreach (PowerPoint.Shape g in shape.GroupItems)
                            {
                                float DeptWidth = g.Width / 2;
                                float DeptHeight = g.Height / 2;
                                float DeptMin = Math.Min(DeptWidth, DeptHeight);
                                g.ThreeD.BevelBottomType = Microsoft.Office.Core.MsoBevelType.msoBevelCircle;
                                g.ThreeD.BevelBottomDepth = DeptMin;
                                g.ThreeD.BevelBottomInset = DeptMin;
                                g.ThreeD.BevelTopType = Microsoft.Office.Core.MsoBevelType.msoBevelCircle;
                                g.ThreeD.BevelTopDepth = DeptMin;
                                g.ThreeD.BevelTopInset = DeptMin;
                                g.ThreeD.Z = DeptMin;
                            }
                        }
                    }
                }

            }
            else
            {
                // With no usable selection, a 100 by 100 oval is added at the slide's top-left
                // corner. The fixed 50 values are the same as DeptMin for that size, so it matches
                // a converted shape.
                PowerPoint.Slide currentSlide = app.ActiveWindow.View.Slide;
                PowerPoint.Shape shape = currentSlide.Shapes.AddShape(Microsoft.Office.Core.MsoAutoShapeType.msoShapeOval, 0f, 0f, 100f, 100f);
                shape.ThreeD.BevelBottomType = Microsoft.Office.Core.MsoBevelType.msoBevelCircle;
                shape.ThreeD.BevelBottomDepth = 50f;
                shape.ThreeD.BevelBottomInset = 50f;
                shape.ThreeD.BevelTopType = Microsoft.Office.Core.MsoBevelType.msoBevelCircle;
                shape.ThreeD.BevelTopDepth = 50f;
                shape.ThreeD.BevelTopInset = 50f;
                shape.ThreeD.Z = 50f;
            }
        }

        /// <summary>
        /// Turns shapes into boxes. Depth and Z take half the shorter side, as in the sphere
        /// handler, but the bevel type is none and the inset is 0. A front perspective camera is
        /// added only to shapes that have no rotation yet.
        /// </summary>
        private void button3_Click(object sender, RibbonControlEventArgs e)
        {// 三维方型
            PowerPoint.Selection selection = app.ActiveWindow.Selection;
            if (selection.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                PowerPoint.ShapeRange shapeRange = selection.ShapeRange;
                // Same narrowing to selected group children as in the sphere handler.
                if (selection.HasChildShapeRange == true)
                {
                    shapeRange = selection.ChildShapeRange;
                }
                for (int x = 1; x <= shapeRange.Count; x++)
                {
                    PowerPoint.Shape shape = shapeRange[x];
                    if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoAutoShape || shape.Type == Microsoft.Office.Core.MsoShapeType.msoFreeform || shape.Type == Microsoft.Office.Core.MsoShapeType.msoPicture)
                    {
                        // Same DeptMin rule as the sphere handler: for a 300 by 120 shape it gives
                        // 60, used for both depths and for Z.
                        float DeptWidth = shape.Width / 2;
                        float DeptHeight = shape.Height / 2;
                        float DeptMin = Math.Min(DeptWidth, DeptHeight);

                        // Bevel type none with inset 0 on both faces; only the depth values and Z
                        // take DeptMin.
                        shape.ThreeD.BevelBottomType = Microsoft.Office.Core.MsoBevelType.msoBevelNone;
                        shape.ThreeD.BevelBottomDepth = DeptMin;
                        shape.ThreeD.BevelBottomInset = 0f;
                        shape.ThreeD.BevelTopType = Microsoft.Office.Core.MsoBevelType.msoBevelNone;
                        shape.ThreeD.BevelTopDepth = DeptMin;
                        shape.ThreeD.BevelTopInset = 0f;
                        shape.ThreeD.Z = DeptMin;
                        // The camera is set only when all three rotations are exactly 0, so a
                        // shape the user has already tilted keeps its orientation. Any non-zero
                        // axis skips the whole block.
                        if (shape.ThreeD.RotationX == 0f && shape.ThreeD.RotationY == 0f && shape.ThreeD.RotationZ == 0f)
                        {
                            // The preset is applied first and the field of view and rotations
                            // afterwards, so the values written below are the ones that remain.
                            shape.ThreeD.SetPresetCamera(Microsoft.Office.Core.MsoPresetCamera.msoCameraPerspectiveFront);
                            shape.ThreeD.FieldOfView = 45f;
                            // 350 degrees about X equals a 10-degree tilt the other way, which
                            // combines with 10 about Y to show the box at an angle.
                            shape.ThreeD.RotationX = 350f;
                            shape.ThreeD.RotationY = 10f;
                            shape.ThreeD.RotationZ = 0f;
                        }

                    }
                    else if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoGroup)
                    {
                        // Each group member is sized and checked for rotation on its own, so one
                        // rotated member does not stop the camera being set on the others.
                        foreach (PowerPoint.Shape g in shape.GroupItems)
                        {
                            float DeptWidth = g.Width / 2;
                            float DeptHeight = g.Height / 2;
                            float DeptMin = Math.Min(DeptWidth, DeptHeight);
                            g.ThreeD.BevelBottomType = Microsoft.Office.Core.MsoBevelType.msoBevelNone;
                            g.ThreeD.BevelBottomDepth = DeptMin;
                            g.ThreeD.BevelBottomInset = 0f;
                            g.ThreeD.BevelTopType = Microsoft.Office.Core.MsoBevelType.msoBevelNone;
                            g.ThreeD.BevelTopDepth = DeptMin;
                            g.ThreeD.BevelTopInset = 0f;
                            g.ThreeD.Z = DeptMin;
                            if (g.ThreeD.RotationX == 0f && g.ThreeD.RotationY == 0f && g.ThreeD.RotationZ == 0f)
                            {
                                g.ThreeD.SetPresetCamera(Microsoft.Office.Core.MsoPresetCamera.msoCameraPerspectiveFront);
                                g.ThreeD.FieldOfView = 45f;
                                g.ThreeD.RotationX = 350f;
                                g.ThreeD.RotationY = 10f;
                                g.ThreeD.RotationZ = 0f;
                            }
                        }
                    }
                }
            }
            else if (selection.Type == PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                // A slide selection processes every shape on each selected slide with the same
                // type filter and rotation check as above.
                PowerPoint.SlideRange slideRange = selection.SlideRange;
                foreach (PowerPoint.Slide slide in slideRange)
                {
                    foreach (PowerPoint.Shape shape in slide.Shapes)
                    {
                        if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoAutoShape || shape.Type == Microsoft.Office.Core.MsoShapeType.msoFreeform || shape.Type == Microsoft.Office.Core.MsoShapeType.msoPicture)
                        {
                            float DeptWidth = shape.Width / 2;
                            float DeptHeight = shape.Height / 2;
                            float DeptMin = Math.Min(DeptWidth, DeptHeight);
                            shape.ThreeD.BevelBottomType = Microsoft.Office.Core.MsoBevelType.msoBevelNone;
                            shape.ThreeD.BevelBottomDepth = DeptMin;
                            shape.ThreeD.BevelBottomInset = 0f;
                            shape.ThreeD.BevelTopType = Microsoft.Office.Core.MsoBevelType.msoBevelNone;
                            shape.ThreeD.BevelTopDepth = DeptMin;
                            shape.ThreeD.BevelTopInset = 0f;
                            shape.ThreeD.Z = DeptMin;
                            // The rotation check is repeated per shape here, so shapes on the same
                            // slide can end up with or without the camera preset.
                            if (shape.ThreeD.RotationX == 0f && shape.ThreeD.RotationY == 0f && shape.ThreeD.RotationZ == 0f)
                            {
                                shape.ThreeD.SetPresetCamera(Microsoft.Office.Core.MsoPresetCamera.msoCameraPerspectiveFront);
                                shape.ThreeD.FieldOfView = 45f;
                                shape.ThreeD.RotationX = 350f;
                                shape.ThreeD.RotationY = 10f;
                                shape.ThreeD.RotationZ = 0f;
                            }
                        }
                        else if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoGroup)
                        {
                            foreach (PowerPoint.Shape g in shape.GroupItems)
                            {
                                float DeptWidth = g.Width / 2;
                                float DeptHeight = g.Height / 2;
                                float DeptMin = Math.Min(DeptWidth, DeptHeight);
                                g.ThreeD.BevelBottomType = Microsoft.Office.Core.MsoBevelType.msoBevelNone;
                                g.ThreeD.BevelBottomDepth = DeptMin;
                                g.ThreeD.BevelBottomInset = 0f;
                                g.ThreeD.BevelTopType = Microsoft.Office.Core.MsoBevelType.msoBevelNone;
                                g.ThreeD.BevelTopDepth = DeptMin;
                                g.ThreeD.BevelTopInset = 0f;
                                g.ThreeD.Z = DeptMin;
                                if (g.ThreeD.RotationX == 0f && g.ThreeD.RotationY == 0f && g.ThreeD.RotationZ == 0f)
                                {
                                    g.ThreeD.SetPresetCamera(Microsoft.Office.Core.MsoPresetCamera.msoCameraPerspectiveFront);
                                    g.ThreeD.FieldOfView = 45f;
                                    g.ThreeD.RotationX = 350f;
                                    g.ThreeD.RotationY = 10f;
                                    g.ThreeD.RotationZ = 0f;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // With no usable selection, a 100 by 100 rectangle is added at the top-left. It
                // gets the same fixed 50 depth and Z used for the sphere.
                PowerPoint.Slide currentSlide = app.ActiveWindow.View.Slide;
                PowerPoint.Shape shape = currentSlide.Shapes.AddShape(Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle, 0f, 0f, 100f, 100f);
                shape.ThreeD.BevelBottomType = Microsoft.Office.Core.MsoBevelType.msoBevelNone;
                shape.ThreeD.BevelBottomDepth = 50f;
                shape.ThreeD.BevelBottomInset = 0f;
                shape.ThreeD.BevelTopType = Microsoft.Office.Core.MsoBevelType.msoBevelNone;
                shape.ThreeD.BevelTopDepth = 50f;
                shape.ThreeD.BevelTopInset = 0f;
                shape.ThreeD.Z = 50f;
                // A newly added shape has no rotation, so the camera is applied here without the
                // zero-rotation check.
                shape.ThreeD.SetPresetCamera(Microsoft.Office.Core.MsoPresetCamera.msoCameraPerspectiveFront);
                shape.ThreeD.FieldOfView = 45f;
                shape.ThreeD.RotationX = 350f;
                shape.ThreeD.RotationY = 10f;
                shape.ThreeD.RotationZ = 0f;
            }
        }
        
        /// <summary>
        /// Removes only the top bevel, setting its type to none, and leaves the bottom bevel, depth
        /// and camera untouched. It works on selected shapes, selected group children, or every
        /// shape on selected slides.
        /// </summary>
        private void button4_Click(object sender, RibbonControlEventArgs e)
        {// 清楚顶部效果
            PowerPoint.Selection selection = app.ActiveWindow.Selection;
            if (selection.Type == PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                PowerPoint.ShapeRange shapeRange = selection.ShapeRange;
                // Narrowing to ChildShapeRange limits the change to the group members the user
                // clicked inside a group.
                if (selection.HasChildShapeRange == true)
                {
                    shapeRange = selection.ChildShapeRange;
                }
                for (int x = 1; x <= shapeRange.Count; x++)
                {
                    PowerPoint.Shape shape = shapeRange[x];
                    // Every non-group type is considered here, not just the three types the sphere
                    // and box handlers accept, so pictures and text boxes with a top bevel are
                    // cleared as well.
                    if (shape.Type != Microsoft.Office.Core.MsoShapeType.msoGroup)
                    {
                        // Shapes without a visible 3D format are left alone, so the bevel of a
                        // flat shape is never read or written.
                        if (shape.ThreeD.Visible == MsoTriState.msoTrue)
                        {
                            // The type is written only when it is not already none, which leaves
                            // shapes without a top bevel unchanged.
                            if (shape.ThreeD.BevelTopType != Microsoft.Office.Core.MsoBevelType.msoBevelNone)
                            {
                                shape.ThreeD.BevelTopType = Microsoft.Office.Core.MsoBevelType.msoBevelNone;
                            }
                        }
                    }
                    else
                    {
                        // Group members go through the same visible-3D and bevel checks one by
                        // one; the group shape itself is not changed.
                        foreach (PowerPoint.Shape g in shape.GroupItems)
                        {
                            if (g.ThreeD.Visible == MsoTriState.msoTrue)
                            {
                                if (g.ThreeD.BevelTopType != Microsoft.Office.Core.MsoBevelType.msoBevelNone)
                                {
                                    g.ThreeD.BevelTopType = Microsoft.Office.Core.MsoBevelType.msoBevelNone;
                                }
                            }
                        }
                    }
                }
            }
            else if (selection.Type == PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                // A slide selection clears the top bevel on every matching shape across all
                // selected slides.
                PowerPoint.SlideRange slideRange = selection.SlideRange;
                foreach (PowerPoint.Slide slide in slideRange)
                {
                    foreach (PowerPoint.Shape shape in slide.Shapes)
                    {
                        // The same group versus non-group split as in the shape-selection branch
                        // above.
                        if (shape.Type != Microsoft.Office.Core.MsoShapeType.msoGroup)
                        {
                            if (shape.ThreeD.Visible == MsoTriState.msoTrue)
                            {
                                if (shape.ThreeD.BevelTopType != Microsoft.Office.Core.MsoBevelType.msoBevelNone)
                                {
                                    shape.ThreeD.BevelTopType = Microsoft.Office.Core.MsoBevelType.msoBevelNone;
                                }
                            }
                        }
                        else
                        {
                            foreach (PowerPoint.Shape g in shape.GroupItems)
                            {
                                if (g.ThreeD.Visible == MsoTriState.msoTrue)
                                {
                                    if (g.ThreeD.BevelTopType != Microsoft.Office.Core.MsoBevelType.msoBevelNone)
                                    {
                                        g.ThreeD.BevelTopType = Microsoft.Office.Core.MsoBevelType.msoBevelNone;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // With no shape or slide selection there is nothing to clear, so the user is
                // asked, in Chinese, to select shapes that have a 3D top bevel, and nothing is
                // inserted.
                MessageBox.Show("请选中设置了三维顶部棱台的形状");
            }
        }
    }
}
