// Stand-in for a camera analytics module's metadata stream: reads the scene file that describes
// what the module sees (shapes and alarms per frame) and writes each frame as a metadata stream
// with the project's own MetaDataWriter.
//
// Scene file, one statement a line, '#' starts a comment. Lines before the first "frame" hold for
// the whole scene, each "frame" line starts the next frame:
//   size 640 480                  picture size (General)
//   camera 3 Entrance             camera number and name (General)
//   fps 5                         frames a second
//   frame
//   status 1 2 day sabotage       function module, detection program, flags (day standby technic
//                                 sabotage service contdisp)
//   alarms 1 5                    alarm ids of the status
//   module 1                      function module of the shapes that follow (default 1)
//   rect <semantic> <displayId> <AARRGGBB> [filled] x y width height
//   polygon <semantic> <displayId> <AARRGGBB> [filled] x,y x,y x,y ...
//   text <semantic> <displayId> <AARRGGBB> x1 y1 x2 y2 <alignment> the text
// <semantic> and <alignment> are names (or numbers) of the metadata library's SemanticID and
// AlignmentType.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using GARVAREN.VM.MetaData;

namespace CameraStream
{
    /// <summary>
    /// SceneFrame holds one frame's status fields, its alarm ids and its display elements, grouped
    /// by function module. Scene.Load builds a Scene from the scene file and throws a
    /// FormatException that names the path, line and text of the first bad line. WriteFrame gives
    /// the frame's displays, together with freshly built General and Status elements, to
    /// MetaDataWriter.
    /// </summary>
    public class SceneFrame
    {
        public uint StatusModule = 1;
        public ushort DetectionProgram;
        public bool Day, Standby, Technic, Sabotage, Service, Contdisp;
        public List<uint> Alarms = new List<uint>();
        public Dictionary<uint, List<DisplayElement>> Displays = new Dictionary<uint, List<DisplayElement>>();
    }

    public class Scene
    {
        public ushort Width = 640;
        public ushort Height = 480;
        public uint CameraNumber = 1;
        public string CameraName = "Camera";
        public int Fps = 5;
        public List<SceneFrame> Frames = new List<SceneFrame>();

        public static Scene Load(string path)
        {
            var scene = new Scene();
            SceneFrame frame = null;
            uint module = 1;
            int lineNumber = 0;
            foreach (string rawLine in File.ReadAllLines(path))
            {
                lineNumber++;
                string line = rawLine;
                int comment = line.IndexOf('#');
                if (comment >= 0) line = line.Substring(0, comment);
                string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0) continue;
                try
                {
                    string keyword = w[0].ToLowerInvariant();
                    if (frame == null && keyword != "frame")
                    {
                        switch (keyword)
                        {
                            case "size": scene.Width = ushort.Parse(w[1]); scene.Height = ushort.Parse(w[2]); break;
                            case "camera": scene.CameraNumber = uint.Parse(w[1]); scene.CameraName = w.Length > 2 ? string.Join(" ", w, 2, w.Length - 2) : ""; break;
                            case "fps": scene.Fps = Math.Max(1, int.Parse(w[1])); break;
                            default: throw new FormatException("unknown statement before the first frame");
                        }
                        continue;
                    }
                    switch (keyword)
                    {
                        case "frame":
                            frame = new SceneFrame();
                            module = 1;
                            scene.Frames.Add(frame);
                            break;
                        case "status":
                            frame.StatusModule = uint.Parse(w[1]);
                            frame.DetectionProgram = ushort.Parse(w[2]);
                            for (int i = 3; i < w.Length; i++)
                            {
                                switch (w[i].ToLowerInvariant())
                                {
                                    case "day": frame.Day = true; break;
                                    case "standby": frame.Standby = true; break;
                                    case "technic": frame.Technic = true; break;
                                    case "sabotage": frame.Sabotage = true; break;
                                    case "service": frame.Service = true; break;
                                    case "contdisp": frame.Contdisp = true; break;
                                    default: throw new FormatException("unknown status flag " + w[i]);
                                }
                            }
                            break;
                        case "alarms":
                            for (int i = 1; i < w.Length; i++) frame.Alarms.Add(uint.Parse(w[i]));
                            break;
                        case "module":
                            module = uint.Parse(w[1]);
                            break;
                        case "rect":
                        case "polygon":
                        case "text":
                            AddShape(frame, module, keyword, w);
                            break;
                        default:
                            throw new FormatException("unknown statement");
                    }
                }
                catch (Exception ex)
                {
                    throw new FormatException(string.Format("{0}:{1}: {2} ({3})", path, lineNumber, rawLine.Trim(), ex.Message), ex);
                }
            }
            return scene;
        }

        private static void AddShape(SceneFrame frame, uint module, string keyword, string[] w)
        {
            var info = new DisplayHeader();
            info.SemanticID = (SemanticID)Enum.Parse(typeof(SemanticID), w[1], true);
            info.DisplayID = ushort.Parse(w[2]);
            uint argb = uint.Parse(w[3], NumberStyles.HexNumber);
            info.ColorA = (byte)(argb >> 24);
            info.ColorR = (byte)(argb >> 16);
            info.ColorG = (byte)(argb >> 8);
            info.ColorB = (byte)argb;
            int n = 4;
            if (keyword != "text" && w[n].ToLowerInvariant() == "filled")
            {
                info.Style = StyleType.Filled;
                n++;
            }

            DisplayElement element;
            if (keyword == "rect")
            {
                var rect = new Rectangle { Info = info, X = ushort.Parse(w[n]), Y = ushort.Parse(w[n + 1]), Width = ushort.Parse(w[n + 2]), Height = ushort.Parse(w[n + 3]) };
                element = new DisplayElement(module, ElementID.Display_Rectangle, rect);
            }
            else if (keyword == "polygon")
            {
                var points = new List<Point>();
                for (int i = n; i < w.Length; i++)
                {
                    string[] xy = w[i].Split(',');
                    points.Add(new Point { X = ushort.Parse(xy[0]), Y = ushort.Parse(xy[1]) });
                }
                element = new DisplayElement(module, ElementID.Display_Polygon, new Polygon { Info = info, Points = points.ToArray() });
            }
            else
            {
                var text = new Text { Info = info, X1 = ushort.Parse(w[n]), Y1 = ushort.Parse(w[n + 1]), X2 = ushort.Parse(w[n + 2]), Y2 = ushort.Parse(w[n + 3]) };
                text.Alignment = (AlignmentType)Enum.Parse(typeof(AlignmentType), w[n + 4], true);
                text.TextValue = string.Join(" ", w, n + 5, w.Length - n - 5);
                element = new DisplayElement(module, ElementID.Display_Text, text);
            }

            List<DisplayElement> list;
            if (!frame.Displays.TryGetValue(module, out list))
            {
                list = new List<DisplayElement>();
                frame.Displays.Add(module, list);
            }
            list.Add(element);
        }

        /// <summary>
        /// One frame as the module sends it: a metadata stream holding General, Status and the
        /// frame's displays, written by MetaDataWriter.
        /// </summary>
        public byte[] WriteFrame(SceneFrame frame, DateTime now)
        {
            byte[] data;
            if (!new MetaDataWriter().WriteStream(frame.Displays, GeneralElement(now), StatusElement(frame), out data))
                throw new InvalidOperationException("MetaDataWriter wrote a stream of the wrong length");
            return data;
        }

        private byte[] GeneralElement(DateTime now)
        {
            var ms = new MemoryStream();
            var bw = new BinaryWriter(ms);
            bw.Write((uint)ElementID.General);
            bw.Write(0u);
            bw.Write(Width);
            bw.Write(Height);
            bw.Write((ushort)now.Year);
            bw.Write((byte)now.Month);
            bw.Write((byte)now.Day);
            bw.Write((byte)now.Hour);
            bw.Write((byte)now.Minute);
            bw.Write((ushort)(now.Second * 1000 + now.Millisecond));
            bw.Write((now - new DateTime(1970, 1, 1)).TotalSeconds);
            bw.Write(CameraNumber);
            byte[] name = Encoding.ASCII.GetBytes(CameraName);
            bw.Write((ushort)name.Length);
            bw.Write(name);
            return WithSize(ms);
        }

        private static byte[] StatusElement(SceneFrame frame)
        {
            var ms = new MemoryStream();
            var bw = new BinaryWriter(ms);
            bw.Write((uint)ElementID.Status);
            bw.Write(0u);
            bw.Write(frame.StatusModule);
            bw.Write(frame.DetectionProgram);
            bw.Write(frame.Day);
            bw.Write(frame.Standby);
            bw.Write(frame.Technic);
            bw.Write(frame.Sabotage);
            bw.Write(frame.Service);
            bw.Write(frame.Contdisp);
            bw.Write((byte)frame.Alarms.Count);
            foreach (uint alarm in frame.Alarms) bw.Write(alarm);
            return WithSize(ms);
        }

        // The element's size field (after its 4-byte id) counts the whole element.
        private static byte[] WithSize(MemoryStream ms)
        {
            byte[] element = ms.ToArray();
            Array.Copy(BitConverter.GetBytes(element.Length), 0, element, 4, 4);
            return element;
        }
    }
}
