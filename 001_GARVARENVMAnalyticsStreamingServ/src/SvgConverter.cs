/*
 * Builds SVG text from display objects and frame metadata. The first ConvertToSvgString overload
 * turns a list of shapes into one g group tagged with a function module. Each shape is written by
 * a converter that returns null for hidden or null objects, and appending null adds nothing. The
 * second overload wraps a caller-supplied body string in an SVG document. That document has a
 * header, a MetaGlobal block holding program, mode, alarm, activity, camera and timestamp
 * entities, and the closing svg tag. Text taken from outside is escaped for XML: the camera name,
 * detection mode, alarms and text values. Both overloads return null on failure instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARVAREN.VM.MetaData;
using GARVAREN.VM.SysConf;
using System.Net.Sockets;
using HttpServer;
using GARVAREN.VM.Messaging.Commands;
using GARVAREN.VM.Messaging;
using System.Timers;
using VideoOS.Platform.Client;
using VideoOS.Platform;
using GARVAREN.VM.CommonEnums;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    public class SvgConverter
    {
        /// <summary>
        /// Placeholders: {0} width, {1} height, {2} title. The header leaves the svg element open
        /// for the metadata, body and SVG_END that follow.
        /// </summary>
        private static string SVG_HEADER = "<?xml version=\"1.0\" encoding=\"ISO-8859-1\" standalone=\"no\" ?>" +
                    "\r\n<svg width=\"{0}\" height=\"{1}\" xmlns=\"http://www.w3.org/2000/svg\" xmlns:xlink=\"http://www.w3.org/1999/xlink\">" +
                    "\r\n<title>{2}</title>" +
                    "\r\n<desc>svg</desc>";
                    
        /// <summary>
        /// The shape templates stop before the closing "/&gt;", so an optional MetaDisplayID
        /// attribute can be appended before SVG_TAG_END closes the element.
        /// </summary>
        private static string SVG_RECTANGLE = "\r\n\t<rect x=\"{0}\" y=\"{1}\" width=\"{2}\" height=\"{3}\" fill=\"{4}\" stroke=\"{5}\" stroke-width=\"{6}px\"" +
                                                 " MetaSemanticType=\"{7}\"";
        private static string SVG_CIRCLE = "\r\n\t<circle cx=\"{0}\" cy=\"{1}\" r=\"{2}\" fill=\"{3}\" stroke=\"{4}\" stroke-width=\"{5}px\"" +
                                                " MetaSemanticType=\"{6}\"";
        private static string SVG_ELLIPSE = "\r\n\t<ellipse cx=\"{0}\" cy=\"{1}\" rx=\"{2}\" ry=\"{3}\" fill=\"{4}\" stroke=\"{5}\" stroke-width=\"{6}px\"" +
                                                " MetaSemanticType=\"{7}\"";
        private static string SVG_LINE = "\r\n\t<line x1=\"{0}\" y1=\"{1}\" x2=\"{2}\" y2=\"{3}\" stroke=\"{4}\" stroke-width=\"{5}px\"" +
                                                " MetaSemanticType=\"{6}\"";
        private static string SVG_POLYLINE = "\r\n\t<polyline fill=\"{0}\" stroke=\"{1}\" stroke-width=\"{2}px\" points=\"{3}\"" +
                                                " MetaSemanticType=\"{4}\"";
        private static string SVG_POLYGON = "\r\n\t<polygon fill=\"{0}\" stroke=\"{1}\" stroke-width=\"{2}px\" points=\"{3}\"" +
                                                " MetaSemanticType=\"{4}\"";
        /// <summary>
        /// Unlike the shape templates, the text template is a complete element, so text never
        /// carries a MetaDisplayID.
        /// </summary>
        private static string SVG_TEXT = "\r\n\t<text x=\"{0}\" y=\"{1}\" font-family=\"{2}\" font-size=\"{3}\" fill=\"{4}\" font-weight=\"{5}\" text-anchor=\"{6}\"" +
                                                " MetaSemanticType=\"{7}\">\r\n\t{8}\r\n\t</text>";
        private static string SVG_FILL_NONE = "none";
        /// <summary>
        /// The colour string is used both as stroke and, for filled shapes, as fill; for example,
        /// 255, 0, 0 gives rgb(255,0,0).
        /// </summary>
        private static string SVG_RGB = "rgb({0},{1},{2})";
        private static string SVG_META_DISPLAY_ID = " MetaDisplayID=\"{0}\"";        
        private static string SVG_TAG_END = "/>";         
        private static string SVG_META_GLOBAL_START = "\r\n<MetaGlobal>" +
                                                          "\r\n\t<MetaGlobalEntity name=\"DetectionProgram\" value=\"{0}\"/>" +
                                                          "\r\n\t<MetaGlobalEntity name=\"Day\" value=\"{1}\"/>" +
                                                          "\r\n\t<MetaGlobalEntity name=\"DetectionMode\" value=\"{2}\"/>" +
                                                          "\r\n\t<MetaGlobalEntity name=\"Contdisp\" value=\"{3}\"/>";
        /// <summary>
        /// One Alarm entity is emitted per alarm; an empty or null list emits a single entity with
        /// the value "none".
        /// </summary>
        private static string SVG_META_GLOBAL_ALARMS = "\r\n\t<MetaGlobalEntity name=\"Alarm\" value=\"{0}\"/>";//empty alarm value -> "none"      
        private static string SVG_META_GLOBAL_END = "\r\n\t<MetaGlobalEntity name=\"Activity\" value=\"{0}\"/>" +
                                                        "\r\n\t<MetaGlobalEntity name=\"NameCamera\" value=\"{1}\"/>" +
                                                        "\r\n\t<MetaGlobalEntity name=\"NumberCamera\" value=\"{2}\"/>" +
                                                        "\r\n\t<MetaGlobalEntity name=\"UIDCamera\" value=\"{3}\"/>";
        /// <summary>
        /// The timestamp entity also closes the MetaGlobal element opened by SVG_META_GLOBAL_START.
        /// </summary>
        private static string SVG_META_TIMESTAMP = "\r\n\t<MetaGlobalEntity name=\"TimeStamp\" value=\"{0},{1}\"/> \r\n</MetaGlobal>";
        private static string SVG_MODULE_START = "\r\n<g functionModule =\"{0}\">";
        private static string SVG_MODULE_END = "\r\n</g>";
        private static string SVG_END = "\r\n</svg>";

        private static string SVG_TITLE = "GARVAREN SVG Frame - {0} - {1}";
        /// <summary>
        /// The font size in the text element, also the vertical offset applied to text positions.
        /// </summary>
        private static ushort  SVG_TEXT_HIGHT = 12;  

        public static string ConvertToSvgString(List<DisplayObject> displayObjectList, CameraFunctionModule functionModule)
        {
            // An empty list gives null rather than an empty g group.
            if (displayObjectList.Count <= 0)
                return null;

            // Every shape in the group is drawn with the same stroke width of 2.
            long penwidth = 2;
            string retString = String.Empty;
            try
            {
                // The module name from the enum's ToString becomes the functionModule attribute of
                // the enclosing group.
                retString += String.Format(SVG_MODULE_START, functionModule.ToString());
                foreach (DisplayObject disp in displayObjectList)
                {
                    switch (disp.ElementId)
                    {
                        case ElementID.Display_Rectangle:
                            Rectangle rect = (Rectangle)disp.DisplayObjData;
                            // Converters return null for hidden shapes, and string concatenation
                            // with null leaves retString unchanged, so hidden shapes are skipped.
                            retString += ConvertVMRectangle(rect, penwidth);
                            break;
                        case ElementID.Display_Circle:
                            Circle circle = (Circle)disp.DisplayObjData;
                            retString += ConvertVMCircle(circle, penwidth);
                            break;
                        case ElementID.Display_Ellipse:
                            Ellipse ellipse = (Ellipse)disp.DisplayObjData;
                            retString += ConvertVMEllipse(ellipse, penwidth);
                            break;
                        case ElementID.Display_Line:
                            Line line = (Line)disp.DisplayObjData;
                            retString += ConvertVMLine(line, penwidth);
                            break;
                        case ElementID.Display_Polyline:
                            Polyline polyline = (Polyline)disp.DisplayObjData;
                            retString += ConvertVMPolyline(polyline, penwidth);
                            break;
                        case ElementID.Display_Polygon:
                            Polygon polygon = (Polygon)disp.DisplayObjData;
                            retString += ConvertVMPolygon(polygon, penwidth);
                            break;
                        // Bitmaps produce no SVG output.
                        case ElementID.Display_Bitmap:
                            break;
                        case ElementID.Display_Text:
                            Text text = (Text)disp.DisplayObjData;
                            retString += ConvertVMText(text);
                            break;
                        case ElementID.Display_TextID:
                            // TextID objects are cast but produce no SVG output.
                            TextID textId = (TextID)disp.DisplayObjData;
                            break;
                        default:
                            break;
                    }
                }
                retString += SVG_MODULE_END;
                return retString;
            }
            catch (Exception e)
            {
                PrtServer.WriteErr("SvgConverter.ConvertToSvgString: exception:{0} - {1}", e.Message, e.StackTrace);
                // On any exception, including a failed cast of DisplayObjData, the whole group is
                // discarded and null is returned.
                return null;
            }
        }

        public static string ConvertToSvgString(UInt16 programm, bool day, string detectionMode, bool contdisp, List<string> alarms, bool activity,
            UInt16 width, UInt16 height, string cameraName, UInt32 cameraNummer, UInt32 cameraUID, DateTime timeStamp, string cvgData, bool dataFail = false)
        {
	        string retString = String.Empty;
	        try
	        {
		        // A zero width or height gives null before any text is built.
		        if ((width == 0) || (height == 0))
			        return null;

		        // The escaped camera name is computed once and reused in both the title and the
		        // NameCamera entity.
		        string cameraNameXml = System.Security.SecurityElement.Escape(cameraName);
		        retString = String.Format(SVG_HEADER, width, height, String.Format(SVG_TITLE, cameraNameXml, cameraUID));
		        // The boolean values are written through String.Format as "True" or "False".
		        retString += String.Format(SVG_META_GLOBAL_START, programm, day, System.Security.SecurityElement.Escape(detectionMode), contdisp);
		        if ((alarms != null) && (alarms.Count > 0))
		        {
			        foreach (String alarm in alarms)
			        {
				        retString += String.Format(SVG_META_GLOBAL_ALARMS, System.Security.SecurityElement.Escape(alarm));
			        }
		        }
		        else
		        {
			        retString += String.Format(SVG_META_GLOBAL_ALARMS, "none");
		        }
		        retString += String.Format(SVG_META_GLOBAL_END, activity, cameraNameXml, cameraNummer, cameraUID);
		        // With dataFail set, the timestamp template is appended without String.Format and
		        // the body is left out, so the result holds only the header, metadata and closing
		        // tag.
		        retString += (dataFail) ?
			        SVG_META_TIMESTAMP :
			        String.Format(SVG_META_TIMESTAMP, timeStamp, timeStamp.Millisecond);
		        if (!dataFail)
			        retString += cvgData;
		        retString += SVG_END;
		        return retString;
	        }
	        catch (Exception e)
	        {
		        PrtServer.WriteErr("SvgConverter.ConvertToSvgString: exception:{0} - {1}", e.Message, e.StackTrace);
		        return null;
	        }
        }

        private static string ConvertVMRectangle(Rectangle rect, long penwidth)
        {
	        if ((rect == null) || (rect.Info.SemanticID == SemanticID.Hidden))
                return null;

	        string fillColor = String.Format(SVG_RGB, rect.Info.ColorR, rect.Info.ColorG, rect.Info.ColorB);
	        // Rectangle filling is decided by PrivacyFilling.ShouldFill on the semantic ID, not by
	        // the style field that circles and ellipses use.
	        string fill = (PrivacyFilling.ShouldFill(rect.Info.SemanticID)) ? fillColor : SVG_FILL_NONE;

	        // Unfilled rectangles get fill "none" but keep the colour as stroke.
	        string objRect = String.Format(SVG_RECTANGLE, rect.X, rect.Y, rect.Width, rect.Height, fill, fillColor,
			        penwidth, rect.Info.SemanticID) +
		    (rect.Info.DisplayID > 0 ? String.Format(SVG_META_DISPLAY_ID, rect.Info.DisplayID) : "");

	        return (objRect + SVG_TAG_END);
        }

        private static string ConvertVMCircle(Circle circle, long penwidth)
        {
	        if ((circle == null) || (circle.Info.SemanticID == SemanticID.Hidden))
                return null;

	        string fillColor = String.Format(SVG_RGB, circle.Info.ColorR, circle.Info.ColorG, circle.Info.ColorB);
	        // Circles and ellipses are filled only when their style is Filled.
	        string fill = (circle.Info.Style == StyleType.Filled) ? fillColor : SVG_FILL_NONE;

	        string objCircle = String.Format(SVG_CIRCLE, circle.Cx, circle.Cy, circle.R, fill, fillColor,
			        penwidth, circle.Info.SemanticID) +
		    (circle.Info.DisplayID > 0 ? String.Format(SVG_META_DISPLAY_ID, circle.Info.DisplayID) : "");

	        return (objCircle + SVG_TAG_END);
        }

        private static string ConvertVMEllipse(Ellipse ellipse, long penwidth)
        {
	        if ((ellipse == null) || (ellipse.Info.SemanticID == SemanticID.Hidden))
                return null;

	        string fillColor = String.Format(SVG_RGB, ellipse.Info.ColorR, ellipse.Info.ColorG, ellipse.Info.ColorB);
	        string fill = (ellipse.Info.Style == StyleType.Filled) ? fillColor : SVG_FILL_NONE;

	        string objEllipse = String.Format(SVG_ELLIPSE, ellipse.Cx, ellipse.Cy, ellipse.Rx, ellipse.Ry, fill, fillColor,
			        penwidth, ellipse.Info.SemanticID) +
		    (ellipse.Info.DisplayID > 0 ? String.Format(SVG_META_DISPLAY_ID, ellipse.Info.DisplayID) : "");

	        return (objEllipse + SVG_TAG_END);
        }

        private static string ConvertVMLine(Line line, long penwidth)
        {
	        if ((line == null) || (line.Info.SemanticID == SemanticID.Hidden))
                return null;

	        string fillColor = String.Format(SVG_RGB, line.Info.ColorR, line.Info.ColorG, line.Info.ColorB);

	        // Lines have no fill attribute; the colour is used only as stroke.
	        string objLine = String.Format(SVG_LINE, line.X1, line.Y1, line.X2, line.Y2, fillColor,
			        penwidth, line.Info.SemanticID) +
		    (line.Info.DisplayID > 0 ? String.Format(SVG_META_DISPLAY_ID, line.Info.DisplayID) : "");

	        return (objLine + SVG_TAG_END);
        }

        private static string ConvertVMPolyline(Polyline polyline, long penwidth)
        {
	        if ((polyline == null) || (polyline.Info.SemanticID == SemanticID.Hidden))
                return null;

	        string pointString = string.Empty;
	        string points = string.Empty;
            // Points are joined as "x y" pairs separated by ", ", so (10,20) and (30,40) give "10
            // 20, 30 40"; an empty array gives an empty points attribute.
            for (int i = 0; i < polyline.Points.Length; i++)
            {
		        if (i > 0)
			        points += ", ";

		        pointString = String.Format("{0} {1}", polyline.Points[i].X, polyline.Points[i].Y);
		        points += pointString;
	        }

	        string fillColor = String.Format(SVG_RGB, polyline.Info.ColorR, polyline.Info.ColorG, polyline.Info.ColorB);

	        // A polyline is never filled; its fill is always "none".
	        string objPolyline = String.Format(SVG_POLYLINE, SVG_FILL_NONE, fillColor, penwidth, points,
			        polyline.Info.SemanticID) +
		    (polyline.Info.DisplayID > 0 ? String.Format(SVG_META_DISPLAY_ID, polyline.Info.DisplayID) : "");

	        return (objPolyline + SVG_TAG_END);
        }

        private static string ConvertVMPolygon(Polygon polygon, long penwidth)
        {
	        if ((polygon == null) || (polygon.Info.SemanticID == SemanticID.Hidden))
                return null;

	        string pointString = string.Empty;
	        string points = string.Empty;
            for (int i = 0; i < polygon.Points.Length; i++)
            {
		        if (i > 0)
			        points += ", ";

		        pointString = String.Format("{0} {1}", polygon.Points[i].X, polygon.Points[i].Y);
		        points += pointString;
	        }

	        string fillColor = String.Format(SVG_RGB, polygon.Info.ColorR, polygon.Info.ColorG, polygon.Info.ColorB);
	        // Polygons follow the same privacy rule as rectangles.
	        string fill = (PrivacyFilling.ShouldFill(polygon.Info.SemanticID)) ? fillColor : SVG_FILL_NONE;

	        string objPolygon = String.Format(SVG_POLYGON, fill, fillColor, penwidth, points,
			        polygon.Info.SemanticID) +
		    (polygon.Info.DisplayID > 0 ? String.Format(SVG_META_DISPLAY_ID, polygon.Info.DisplayID) : "");

	        return (objPolygon + SVG_TAG_END);
        }

        private static string ConvertVMText(Text text)
        {
	        // Null text, empty text and hidden text all give null, which the caller appends as
	        // nothing.
	        if ((text == null) || String.IsNullOrEmpty(text.TextValue) ||
                (text.Info.SemanticID == SemanticID.Hidden))
                return null;

	        int xPos = 0;
	        int yPos = 0;
	        string anchor = string.Empty;
            // The y offset moves the text down by the font height for AT_LEFT and the default
            // case, and by half of it for AT_CENTER. For AT_RIGHT and AT_BOTTOM, y1 is used
            // unchanged.
            switch (text.Alignment)
            {
		        case AlignmentType.Default:
			        xPos = text.X1;
			        // With the font height 12, Y1 = 100 gives y = 112.
			        yPos = text.Y1 + SVG_TEXT_HIGHT;
			        anchor = "start";
			        break;
		        case AlignmentType.Right:
			        xPos = text.X1;
			        yPos = text.Y1;
			        anchor = "end";
			        break;
		        case AlignmentType.Center:
			        xPos = text.X1;
			        // Integer division gives an offset of 6, so Y1 = 100 gives y = 106.
			        yPos = text.Y1 + (SVG_TEXT_HIGHT / 2);
			        anchor = "middle";
			        break;
		        case AlignmentType.LeftBottom:
			        xPos = text.X1;
			        yPos = text.Y1;
			        anchor = "start";
			        break;
		        default: //AlignmentType.AT_TOP:
			        xPos = text.X1;
			        yPos = text.Y1 + SVG_TEXT_HIGHT;
			        anchor = "start";
			        break;
	        }

	        string fillColor = String.Format(SVG_RGB, text.Info.ColorR, text.Info.ColorG, text.Info.ColorB);

	        // The font family, font size 12 and weight are fixed, and the text content is
	        // XML-escaped before insertion.
	        string objText = String.Format(SVG_TEXT, xPos, yPos,
			        "Arial", SVG_TEXT_HIGHT, fillColor, "normal", anchor, text.Info.SemanticID,
                    System.Security.SecurityElement.Escape(text.TextValue));

	        return objText;
        }
    }
}
