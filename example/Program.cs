/*
 * Runs the add-in outside PowerPoint against in-memory slides. The command-line arguments build
 * the slides and their shapes, choose what is selected, and name ribbon buttons to click in order.
 * After the clicks, every slide's shapes and their group members are printed with their 3D
 * settings, so one run shows what the buttons changed. A panel that the clicks left open is then
 * shown until it is closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace ThreeD_Tools.Example
{
    /// <summary>
    /// Does PowerPoint's part: builds the slides and the selection from the arguments, loads the
    /// add-in, clicks the ribbon's buttons by label and prints every shape.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            // Slide 1 exists before any argument is read, so shapes given before the first "Slide"
            // go on it. Each later "Slide" starts a new slide that takes the shapes that follow.
            List<PowerPoint.Slide> slides = new List<PowerPoint.Slide> { new PowerPoint.Slide() };
            List<string> labels = new List<string>();
            string select = "shapes";
            foreach (string arg in args)
            {
                // Splits at the first colon only, so "Group:AutoShape:20x20,Picture:8x6" gives
                // "Group" and a member list that keeps its own colons.
                string[] parts = arg.Split(new[] { ':' }, 2);
                if (arg == "Slide")
                {
                    slides.Add(new PowerPoint.Slide());
                }
                else if (arg.StartsWith("select="))
                {
                    select = arg.Substring("select=".Length);
                }
                else if (parts[0] == "Group" && parts.Length == 2)
                {
                    PowerPoint.Shape group = new PowerPoint.Shape { Type = MsoShapeType.msoGroup };
                    group.GroupItems.AddRange(parts[1].Split(',').Select(NewShape));
                    slides.Last().Shapes.Add(group);
                }
                else if (parts.Length == 2 && Enum.TryParse("mso" + parts[0], out MsoShapeType _))
                {
                    slides.Last().Shapes.Add(NewShape(arg));
                }
                else
                {
                    labels.Add(arg);
                }
            }

            PowerPoint.Application app = new PowerPoint.Application();
            PowerPoint.Selection selection = app.ActiveWindow.Selection;
            app.ActiveWindow.View.Slide = slides[0];
            // The shapes and children modes look only at slide 1, and "slides" selects every
            // slide. Any other value leaves the selection empty, so the buttons see nothing
            // selected.
            if (select == "shapes")
            {
                selection.ShapeRange = new PowerPoint.ShapeRange(slides[0].Shapes);
            }
            else if (select == "children")
            {
                // Children mode needs a group on slide 1, since First throws when there is none.
                PowerPoint.Shape group = slides[0].Shapes.First(shape => shape.Type == MsoShapeType.msoGroup);
                selection.ShapeRange = new PowerPoint.ShapeRange(new[] { group });
                selection.ChildShapeRange = new PowerPoint.ShapeRange(group.GroupItems);
            }
            else if (select == "slides")
            {
                selection.SlideRange = new PowerPoint.SlideRange(slides);
            }

            RibbonBase ribbon = new ThisAddIn(app).CreateRibbon();
            ribbon.PerformLoad();
            // Labels are clicked in argument order on one ribbon. The first unknown label ends the
            // run with exit code 1, before anything is printed.
            foreach (string label in labels)
            {
                if (!ribbon.PerformClick(label))
                {
                    Console.Error.WriteLine("No ribbon button is labelled " + label);
                    return 1;
                }
            }

            for (int i = 0; i < slides.Count; i++)
            {
                Console.WriteLine("Slide " + (i + 1));
                foreach (PowerPoint.Shape shape in slides[i].Shapes)
                {
                    Print(shape, "  ");
                    // Only one level of grouping is printed, with members indented four spaces.
                    // Members of nested groups are not printed.
                    foreach (PowerPoint.Shape member in shape.GroupItems)
                    {
                        Print(member, "    ");
                    }
                }
            }

            // Application.Run shows a panel that a button left open and blocks until it is closed,
            // so the exit code comes only after that.
            Form panel = Application.OpenForms.OfType<Heidong>().FirstOrDefault();
            if (panel != null)
            {
                Application.Run(panel);
            }
            return 0;
        }

        /// <summary>
        /// A shape from "Type:WxH", the type named without "mso".
        /// </summary>
        static PowerPoint.Shape NewShape(string text)
        {
            // Splits on every colon, so "Picture:80x40" gives msoPicture with Width 80 and Height
            // 40. float.Parse follows the current culture.
            string[] parts = text.Split(':');
            string[] size = parts[1].Split('x');
            return new PowerPoint.Shape
            {
                Type = (MsoShapeType)Enum.Parse(typeof(MsoShapeType), "mso" + parts[0]),
                Width = float.Parse(size[0]),
                Height = float.Parse(size[1]),
            };
        }

        static void Print(PowerPoint.Shape shape, string indent)
        {
            PowerPoint.ThreeDFormat d = shape.ThreeD;
            // Substring(3) drops the "mso" prefix from the type name. A shape that was never given
            // a camera prints camera=none.
            Console.WriteLine(indent + shape.Type.ToString().Substring(3) + " " + shape.Width + "x" + shape.Height
                + " visible=" + d.Visible
                + " top=" + d.BevelTopType + " " + d.BevelTopDepth + "/" + d.BevelTopInset
                + " bottom=" + d.BevelBottomType + " " + d.BevelBottomDepth + "/" + d.BevelBottomInset
                + " z=" + d.Z + " rotation=" + d.RotationX + "/" + d.RotationY + "/" + d.RotationZ
                + " fov=" + d.FieldOfView + " camera=" + (d.PresetCamera?.ToString() ?? "none"));
        }
    }
}
