/*
 * Static adapters for the tables form: each member takes loosely typed object arguments, casts
 * them to a concrete WinForms, drawing, XML, expression-tree, string or table-model type, and
 * makes one call or member access on it. Reference results come back typed as object, so callers
 * must cast again. No member keeps state or calls another member here, so they can run in any
 * order and on their own. A wrong runtime type throws InvalidCastException at the cast. A null
 * target passes the cast but fails with NullReferenceException at the member access, while casts
 * to string let null through to the callee.
 */
using Microsoft.CSharp.RuntimeBinder;
using TeldeBex.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace TeldeBex
{
	public partial class FormTables : Form
	{
		/// <summary>
		/// Builds argument metadata for a dynamic call site; a null name is passed straight
		/// through.
		/// </summary>
		internal static object CreateBinderArgumentInfo(CSharpArgumentInfoFlags flags, object name)
		{
			return CSharpArgumentInfo.Create(flags, (string)name);
		}
		internal static void SetControlBackColor(object control, Color color)
		{
			((Control)control).BackColor = color;
		}
		internal static Size GetControlSize(object control)
		{
			return ((Control)control).Size;
		}
		internal static void SetControlVisible(object control, bool visible)
		{
			((Control)control).Visible = visible;
		}
		/// <summary>
		/// Event adders use +=, so calling one twice for the same handler subscribes it twice and
		/// it then runs twice per event.
		/// </summary>
		internal static void AddFormLoadHandler(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}
		internal static void AddControlResizeHandler(object control, object handler)
		{
			((Control)control).Resize += (EventHandler)handler;
		}
		internal static void AddControlMouseDownHandler(object control, object handler)
		{
			((Control)control).MouseDown += (MouseEventHandler)handler;
		}
		internal static void AddControlMouseMoveHandler(object control, object handler)
		{
			((Control)control).MouseMove += (MouseEventHandler)handler;
		}
		internal static void AddControlMouseUpHandler(object control, object handler)
		{
			((Control)control).MouseUp += (MouseEventHandler)handler;
		}
		internal static void AddControlMouseLeaveHandler(object control, object handler)
		{
			((Control)control).MouseLeave += (EventHandler)handler;
		}
		internal static void AddControlPaintHandler(object control, object handler)
		{
			((Control)control).Paint += (PaintEventHandler)handler;
		}
		internal static object CreateParameterExpression(Type type, object name)
		{
			return Expression.Parameter(type, (string)name);
		}
		/// <summary>
		/// The one-argument overload throws ArgumentException for a method declared on a generic
		/// type, because the handle alone cannot identify the closed type.
		/// </summary>
		internal static object GetMethodInfoFromHandle(RuntimeMethodHandle handle)
		{
			return MethodBase.GetMethodFromHandle(handle);
		}
		/// <summary>
		/// The MethodInfo must be a property accessor, otherwise Expression.Property throws
		/// ArgumentException.
		/// </summary>
		internal static object CreatePropertyExpression(object expression, object method)
		{
			return Expression.Property((Expression)expression, (MethodInfo)method);
		}
		/// <summary>
		/// The value must be assignable to the given type, or Expression.Constant throws
		/// ArgumentException.
		/// </summary>
		internal static object CreateConstantExpression(object value, Type type)
		{
			return Expression.Constant(value, type);
		}
		internal static object GetFieldInfoFromHandle(RuntimeFieldHandle handle)
		{
			return FieldInfo.GetFieldFromHandle(handle);
		}
		internal static object CreateFieldExpression(object expression, object field)
		{
			return Expression.Field((Expression)expression, (FieldInfo)field);
		}
		/// <summary>
		/// Expression.Equal throws InvalidOperationException when the two sides have no equality
		/// operator between their types.
		/// </summary>
		internal static object CreateEqualExpression(object left, object right)
		{
			return Expression.Equal((Expression)left, (Expression)right);
		}
		/// <summary>
		/// Replaces any content already in the document; malformed XML raises XmlException and a
		/// missing file raises an IO exception.
		/// </summary>
		internal static void LoadXmlDocument(object document, object path)
		{
			((XmlDocument)document).Load((string)path);
		}
		/// <summary>
		/// Returns only the first match, or null when nothing matches, so callers must test for
		/// null before reading from it.
		/// </summary>
		internal static object SelectXmlNode(object node, object xpath)
		{
			return ((XmlNode)node).SelectSingleNode((string)xpath);
		}
		/// <summary>
		/// The XmlNode string indexer returns the first child element with that name, not an
		/// attribute, and yields null when there is no such child.
		/// </summary>
		internal static object GetXmlNodeAttribute(object node, object name)
		{
			return ((XmlNode)node)[(string)name];
		}
		internal static object GetXmlNodeInnerText(object node)
		{
			return ((XmlNode)node).InnerText;
		}
		internal static bool IsNullOrEmptyString(object text)
		{
			return string.IsNullOrEmpty((string)text);
		}
		/// <summary>
		/// Upper-cases with the current culture, so the result can differ between machine locales.
		/// </summary>
		internal static object ToUpperString(object text)
		{
			return ((string)text).ToUpper();
		}
		/// <summary>
		/// Ordinal and case-sensitive; a null value throws ArgumentNullException.
		/// </summary>
		internal static bool StringContains(object text, object value)
		{
			return ((string)text).Contains((string)value);
		}
		internal static int GetTablesHeadCount(object list)
		{
			return ((List<TablesHead>)list).Count;
		}
		internal static object GetControlControls(object control)
		{
			return ((Control)control).Controls;
		}
		/// <summary>
		/// Only detaches the control from its parent; the control is not disposed.
		/// </summary>
		internal static void RemoveControlFromCollection(object collection, object control)
		{
			((Control.ControlCollection)collection).Remove((Control)control);
		}
		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}
		internal static Color GetLightBlueColor()
		{
			return Color.LightBlue;
		}
		internal static Color GetMenuTextColor()
		{
			return SystemColors.MenuText;
		}
		internal static void SetControlForeColor(object control, Color color)
		{
			((Control)control).ForeColor = color;
		}
		internal static void SetButtonImageAlign(object button, ContentAlignment alignment)
		{
			((ButtonBase)button).ImageAlign = alignment;
		}
		internal static void SetControlLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}
		internal static void SetControlSize(object control, Size size)
		{
			((Control)control).Size = size;
		}
		internal static object GetTablesHeadName(object head)
		{
			return ((TablesHead)head).Name;
		}
		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}
		internal static void SetControlTag(object control, object tag)
		{
			((Control)control).Tag = tag;
		}
		/// <summary>
		/// While this is true, the visual-style background takes precedence over any BackColor set
		/// on the button.
		/// </summary>
		internal static void SetButtonUseVisualStyleBackColor(object button, bool value)
		{
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}
		internal static void SetButtonFlatStyle(object button, FlatStyle style)
		{
			((ButtonBase)button).FlatStyle = style;
		}
		internal static void AddControlClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}
		internal static void AddControlToCollection(object collection, object control)
		{
			((Control.ControlCollection)collection).Add((Control)control);
		}
		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}
		internal static DialogResult ShowMessageBox(object text)
		{
			return MessageBox.Show((string)text);
		}
		/// <summary>
		/// Writes from the stream's current position; a null format throws ArgumentNullException.
		/// </summary>
		internal static void SaveImageToStream(object image, object stream, object format)
		{
			((Image)image).Save((Stream)stream, (System.Drawing.Imaging.ImageFormat)format);
		}
		/// <summary>
		/// Copies every written byte regardless of Position, so no rewind is needed before calling
		/// it.
		/// </summary>
		internal static object GetMemoryStreamBytes(object stream)
		{
			return ((MemoryStream)stream).ToArray();
		}
		/// <summary>
		/// GDI+ needs the source stream to stay open for the image's whole lifetime; data that is
		/// not an image throws ArgumentException.
		/// </summary>
		internal static object ImageFromStream(object stream)
		{
			return Image.FromStream((Stream)stream);
		}
		internal static int GetTablesLineCount(object list)
		{
			return ((List<TablesLine>)list).Count;
		}
		internal static object GetTablesLineItemName(object line)
		{
			return ((TablesLine)line).ItemName;
		}
		internal static object GetTablesLineFrontColor(object line)
		{
			return ((TablesLine)line).frontcolor;
		}
		/// <summary>
		/// Throws FormatException for non-numeric text, OverflowException outside the int range and
		/// ArgumentNullException on null; "42" yields 42.
		/// </summary>
		internal static int ParseInt(object text)
		{
			return int.Parse((string)text);
		}
		/// <summary>
		/// The int packs alpha in the top byte: -16777216 (0xFF000000) is opaque black, whereas 255
		/// has alpha 0 and gives fully transparent blue.
		/// </summary>
		internal static Color ColorFromArgb(int argb)
		{
			return Color.FromArgb(argb);
		}
		internal static object GetTablesLineBackColor(object line)
		{
			return ((TablesLine)line).backcolor;
		}
		internal static object GetTablesLineStyle(object line)
		{
			return ((TablesLine)line).style;
		}
		internal static object GetTablesLinePicture(object line)
		{
			return ((TablesLine)line).picture;
		}
		internal static void SetButtonImage(object button, object image)
		{
			((ButtonBase)button).Image = (Image)image;
		}
		internal static object GetControlTag(object control)
		{
			return ((Control)control).Tag;
		}
		/// <summary>
		/// Ids are held as short, so values are limited to -32768 through 32767.
		/// </summary>
		internal static short GetTablesHeadId(object head)
		{
			return ((TablesHead)head).id;
		}
		/// <summary>
		/// Null parts count as empty strings, so ("a", null, "b") gives "ab".
		/// </summary>
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}
		internal static void SetXmlNodeInnerText(object node, object text)
		{
			((XmlNode)node).InnerText = (string)text;
		}
		internal static void SaveXmlDocument(object document, object path)
		{
			((XmlDocument)document).Save((string)path);
		}
		internal static object GetApplicationOpenForms()
		{
			return Application.OpenForms;
		}
		/// <summary>
		/// The name lookup returns null when no open form has that Name.
		/// </summary>
		internal static object GetFormByName(object forms, object name)
		{
			return ((FormCollection)forms)[(string)name];
		}
		/// <summary>
		/// Returns false when the control cannot take focus, for example while it is hidden or
		/// disabled.
		/// </summary>
		internal static bool FocusControl(object control)
		{
			return ((Control)control).Focus();
		}
		internal static bool IsRadioButtonChecked(object radioButton)
		{
			return ((RadioButton)radioButton).Checked;
		}
		internal static short GetTablesLineId(object line)
		{
			return ((TablesLine)line).id;
		}
		/// <summary>
		/// Null elements are treated as empty, but a null array throws ArgumentNullException.
		/// </summary>
		internal static object ConcatStringArray(object values)
		{
			return string.Concat((string[])values);
		}
		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}
		/// <summary>
		/// Ordinal, case-sensitive comparison; a null first argument throws NullReferenceException,
		/// while a null second argument simply returns false.
		/// </summary>
		internal static bool StringEquals(object text, object value)
		{
			return ((string)text).Equals((string)value);
		}
		/// <summary>
		/// Blocks until the user closes the modal dialog and returns how it was closed.
		/// </summary>
		internal static DialogResult ShowCommonDialog(object dialog)
		{
			return ((CommonDialog)dialog).ShowDialog();
		}
		/// <summary>
		/// Holds the chosen colour only after the dialog returned OK; otherwise it keeps its
		/// previous value.
		/// </summary>
		internal static Color GetColorDialogColor(object dialog)
		{
			return ((ColorDialog)dialog).Color;
		}
		/// <summary>
		/// The filter must be description|pattern pairs separated by |, otherwise ArgumentException
		/// is thrown.
		/// </summary>
		internal static void SetFileDialogFilter(object dialog, object filter)
		{
			((FileDialog)dialog).Filter = (string)filter;
		}
		internal static object GetFileDialogFileName(object dialog)
		{
			return ((FileDialog)dialog).FileName;
		}
		internal static object GetBmpImageFormat()
		{
			return System.Drawing.Imaging.ImageFormat.Bmp;
		}
		/// <summary>
		/// Output length is 4 times the byte count divided by 3 and rounded up, so 10 bytes give 16
		/// characters.
		/// </summary>
		internal static object ToBase64String(object bytes)
		{
			return Convert.ToBase64String((byte[])bytes);
		}
		internal static void SuspendMainForm(object mainForm, object value)
		{
			((FormMain)mainForm).Suspend(value);
		}
		/// <summary>
		/// With AutoCheck on, checking one radio button unchecks the others in the same container.
		/// </summary>
		internal static void SetRadioButtonChecked(object radioButton, bool value)
		{
			((RadioButton)radioButton).Checked = value;
		}
		/// <summary>
		/// Returns false past the last item; it throws InvalidOperationException if the underlying
		/// collection changed during enumeration.
		/// </summary>
		internal static bool MoveNextEnumerator(object enumerator)
		{
			return ((System.Collections.IEnumerator)enumerator).MoveNext();
		}
		internal static void DisposeComponent(object component)
		{
			((System.ComponentModel.Component)component).Dispose();
		}
		internal static void ShowControl(object control)
		{
			((Control)control).Show();
		}
		internal static void CloseForm(object form)
		{
			((Form)form).Close();
		}
		internal static void OpenPaymentForm(object mainForm)
		{
			((FormMain)mainForm).OpenPayForm();
		}
		/// <summary>
		/// Dispose(bool) is protected, and this static member can reach it only because it is
		/// declared inside FormTables.
		/// </summary>
		internal static void DisposeForm(object form, bool disposing)
		{
			((FormTables)form).Dispose(disposing);
		}
		/// <summary>
		/// Each call raises the suspend count, so layout stays suspended until a matching
		/// ResumeLayout is made for every call.
		/// </summary>
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}
		/// <summary>
		/// Identical to SuspendControlLayout; each call adds another level that needs its own
		/// ResumeLayout.
		/// </summary>
		internal static void SuspendControlLayoutDeferred(object control)
		{
			((Control)control).SuspendLayout();
		}
		internal static Color GetSlateGrayColor()
		{
			return Color.SlateGray;
		}
		internal static void SetControlTabIndex(object control, int index)
		{
			((Control)control).TabIndex = index;
		}
		internal static void SetControlAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}
		/// <summary>
		/// SystemColors values follow the user's current desktop theme rather than fixed RGB
		/// values.
		/// </summary>
		internal static Color GetInfoSystemColor()
		{
			return SystemColors.Info;
		}
		internal static void SetListControlFormattingEnabled(object listControl, bool value)
		{
			((ListControl)listControl).FormattingEnabled = value;
		}
		internal static object GetComboBoxItems(object comboBox)
		{
			return ((ComboBox)comboBox).Items;
		}
		/// <summary>
		/// The object[] cast also accepts a string[] through array covariance; a null element
		/// throws ArgumentNullException.
		/// </summary>
		internal static void AddRangeToComboItems(object items, object values)
		{
			((ComboBox.ObjectCollection)items).AddRange((object[])values);
		}
		/// <summary>
		/// Fires both when the user changes the selection and when the index is set in code.
		/// </summary>
		internal static void AddComboSelectedIndexChangedHandler(object comboBox, object handler)
		{
			((ComboBox)comboBox).SelectedIndexChanged += (EventHandler)handler;
		}
		internal static void SetRadioButtonTabStop(object radioButton, bool value)
		{
			((RadioButton)radioButton).TabStop = value;
		}
		internal static void AddListSelectedValueChangedHandler(object listControl, object handler)
		{
			((ListControl)listControl).SelectedValueChanged += (EventHandler)handler;
		}
		internal static Color GetGrayColor()
		{
			return Color.Gray;
		}
		internal static void SetControlAnchor(object control, AnchorStyles anchor)
		{
			((Control)control).Anchor = anchor;
		}
		internal static Color GetLightSalmonColor()
		{
			return Color.LightSalmon;
		}
		/// <summary>
		/// Returns null when no resource has that name.
		/// </summary>
		internal static object GetResourceObject(object resourceManager, object name)
		{
			return ((System.Resources.ResourceManager)resourceManager).GetObject((string)name);
		}
		internal static Color GetControlLightColor()
		{
			return SystemColors.ControlLight;
		}
		internal static object GetSettingsResource()
		{
			return Resources.settings;
		}
		internal static Color GetActiveCaptionColor()
		{
			return SystemColors.ActiveCaption;
		}
		internal static object GetArrowheadResource()
		{
			return Resources.arrowhead_pointing_to_the_right;
		}
		internal static object GetLeftArrowResource()
		{
			return Resources.left_arrow;
		}
		internal static object GetHouseResource()
		{
			return Resources.house;
		}
		internal static void SetButtonTextAlign(object button, ContentAlignment alignment)
		{
			((ButtonBase)button).TextAlign = alignment;
		}
		internal static object GetDebitCardResource()
		{
			return Resources.debit_card;
		}
		/// <summary>
		/// Alpha is fixed at 255, and any component outside 0 to 255 throws ArgumentException.
		/// </summary>
		internal static Color ColorFromRgb(int red, int green, int blue)
		{
			return Color.FromArgb(red, green, blue);
		}
		internal static object GetFileResource()
		{
			return Resources.file;
		}
		internal static void SetControlBackgroundImage(object control, object image)
		{
			((Control)control).BackgroundImage = (Image)image;
		}
		internal static void SetControlBackgroundImageLayout(object control, ImageLayout layout)
		{
			((Control)control).BackgroundImageLayout = layout;
		}
		internal static Color GetHighlightTextColor()
		{
			return SystemColors.HighlightText;
		}
		/// <summary>
		/// Paired with the auto-scale mode, these dimensions are the design-time basis against
		/// which the container scales its children at run time.
		/// </summary>
		internal static void SetContainerAutoScaleDimensions(object container, SizeF dimensions)
		{
			((ContainerControl)container).AutoScaleDimensions = dimensions;
		}
		internal static void SetContainerAutoScaleMode(object container, AutoScaleMode mode)
		{
			((ContainerControl)container).AutoScaleMode = mode;
		}
	}
}
