namespace Quavevia.Revit.UI
{
	using System;
	using System.Collections.Generic;
	using System.Windows;
	using System.Linq;
	using System.Windows.Interop;
	using Autodesk.Revit;
	using Autodesk.Revit.UI;
	using DB = Autodesk.Revit.DB;

	/// <summary>
	/// Выбор элементов
	/// </summary>
	public class Selection
	{
		/// <summary>
		/// The element that owned the face last returned by PickFace. Only PickFace writes it.
		/// </summary>
		public static DB.Element _PickFaceElement;

		#region Выбор заданного элемента

		/// <summary>
		/// Возвращает точку на элементе, выбранную пользователем.
		/// </summary>
		/// <param name="comments"></param>
		/// <returns>Возвращает выбранную точку в 3D пространстве или null</returns>
		public static DB.XYZ PointOnElement(string comments)
		{
			DB.XYZ ret = null;

			DB.Document doc = Quavevia.Revit.DB.McDocument.ActiveUIDocument.Document;

			try
			{
				// GlobalPoint is the picked point in model coordinates, and it is what this method
				// returns.
				DB.Reference ref1 = Quavevia.Revit.DB.McDocument.ActiveUIDocument.Selection.PickObject(Autodesk.Revit.UI.Selection.ObjectType.PointOnElement, comments);

				DB.Element el1 = doc.GetElement(ref1);

				ret = ref1.GlobalPoint;
			}
			catch (Autodesk.Revit.Exceptions.OperationCanceledException e)
			{
				// Esc returns null instead of throwing to the caller.
				return null;
			}

			return ret;
		}

		/// <summary>
		/// Возвращает выбранную на поверхности точку через плоскость поверхности.
		/// Сначала мышью выбирает 3D поверхность.
		/// Затем быбирает точку на плоскости выбранной поверхности.
		///
		/// В конце работы слой восстанавливается на свой первоначальный
		/// </summary>
		/// <param name="prompt_face"></param>
		/// <param name="prompt_point"></param>
		/// <returns>Возвращает выбранную точку в 3D пространстве или null</returns>
		public static DB.XYZ PickPointByFace(string prompt_face, string prompt_point)
		{
			DB.XYZ pickPoint = null;

			var uidoc = Quavevia.Revit.DB.McDocument.ActiveUIDocument;
			var sp1 = uidoc.ActiveView.SketchPlane;

			var doc = uidoc.Document;

			// Cancelling this face pick is not caught here. The OperationCanceledException reaches
			// the caller and no transaction has been started yet.
			DB.Reference ref1 = Quavevia.Revit.DB.McDocument.ActiveUIDocument.Selection.PickObject(Autodesk.Revit.UI.Selection.ObjectType.Face, prompt_face);

			if (null != ref1)
			{
				DB.Element el1 = doc.GetElement(ref1.ElementId);

				if (null != el1)
				{
					DB.PlanarFace face = null;
					face = el1.GetGeometryObjectFromReference(ref1) as DB.PlanarFace;

					DB.GeometryElement ge = el1.get_Geometry(new DB.Options());

					// Geometry of a family instance comes back as a GeometryInstance whose faces
					// are in family coordinates. Transform maps them into model coordinates. Only
					// the last GeometryInstance found is kept.
					DB.Transform trans = null;
					foreach (var geomobj in ge)
					{
						DB.GeometryInstance geomInstance = geomobj as DB.GeometryInstance;
						if (null != geomInstance)
						{
							trans = geomInstance.Transform;
						}
					}

					// A non-planar face gives null here, and the method returns null without
					// asking for a point.
					if (null != face)
					{
						DB.Plane plane = null;
						// Without a GeometryInstance the face is taken to be in model coordinates
						// already and is used as is.
						if (null != trans)
						{
							plane = Quavevia.Revit.DB.McxXYZ.GetPlaneByNormalAndOrigin(trans.OfVector(Quavevia.Revit.DB.McxFace.Normal(face)), trans.OfPoint(face.Origin));
						}
						else
						{
							plane = Quavevia.Revit.DB.McxXYZ.GetPlaneByNormalAndOrigin(Quavevia.Revit.DB.McxFace.Normal(face), face.Origin);
						}

						// PickPoint picks on the view's active work plane. A sketch plane built on
						// the face plane is therefore made active for the pick, and creating it
						// needs an open transaction.
						DB.Transaction sketchTrans = new DB.Transaction(doc);
						sketchTrans.Start("Temporarily set work plane to pick point in 3D");
						DB.SketchPlane active_sp = DB.SketchPlane.Create(doc, plane);
						uidoc.ActiveView.SketchPlane = active_sp;
						uidoc.ActiveView.ShowActiveWorkPlane();
						try
						{
							// Cancelling the point pick is caught, so the work plane is still
							// restored and null is returned.
							pickPoint = uidoc.Selection.PickPoint(prompt_point);
						}
						catch (Autodesk.Revit.Exceptions.OperationCanceledException e)
						{
						}
						// The previous sketch plane is restored before Commit. The sketch plane
						// created here is committed with the transaction and stays in the
						// document.
						uidoc.ActiveView.SketchPlane = sp1;
						uidoc.ActiveView.HideActiveWorkPlane();
						sketchTrans.Commit();
					}
				}
			}

			return pickPoint;
		}

		/// <summary>
		/// Возвращает выбранные на поверхности точки через плоскость поверхности.
		/// Сначала мышью выбирает 3D поверхность.
		/// Затем быбирает точки на плоскости выбранной поверхности.
		///
		/// В конце работы слой восстанавливается на свой первоначальный
		/// </summary>
		/// <param name="count_select_points">Заданное количество выбираемых точек</param>
		/// <param name="prompt_face"></param>
		/// <param name="prompt_point"></param>
		/// <returns>Возвращает выбранные точки в 3D пространстве</returns>
		public static List<DB.XYZ> PickPointsByFace(int count_select_points, string prompt_face, string prompt_point)
		{
			List<DB.XYZ> ps = new List<DB.XYZ>();

			UIDocument uid = Quavevia.Revit.DB.McDocument.ActiveUIDocument;
			DB.XYZ pickPoint = null;

			var doc = uid.Document;

			var sp1 = uid.ActiveView.SketchPlane;

			// Cancelling the face pick is not caught and reaches the caller.
			DB.Reference ref1 = Quavevia.Revit.DB.McDocument.ActiveUIDocument.Selection.PickObject(Autodesk.Revit.UI.Selection.ObjectType.Face, prompt_face);

			if (null != ref1)
			{
				DB.Element el1 = doc.GetElement(ref1.ElementId);

				if (null != el1)
				{
					DB.PlanarFace face = null;
					face = el1.GetGeometryObjectFromReference(ref1) as DB.PlanarFace;

					DB.GeometryElement ge = el1.get_Geometry(new DB.Options());

					DB.Transform trans = null;
					foreach (var geomobj in ge)
					{
						DB.GeometryInstance geomInstance = geomobj as DB.GeometryInstance;
						if (null != geomInstance)
						{
							trans = geomInstance.Transform;
						}
					}

					if (null != face)
					{
						DB.Plane plane = null;
						if (null != trans)
						{
							plane = Quavevia.Revit.DB.McxXYZ.GetPlaneByNormalAndOrigin(trans.OfVector(Quavevia.Revit.DB.McxFace.Normal(face)), trans.OfPoint(face.Origin));
						}
						else
						{
							plane = Quavevia.Revit.DB.McxXYZ.GetPlaneByNormalAndOrigin(Quavevia.Revit.DB.McxFace.Normal(face), face.Origin);
						}

						DB.Transaction sketchTrans = new DB.Transaction(doc);
						sketchTrans.Start("Temporarily set work plane to pick point in 3D");
						DB.SketchPlane active_sp = DB.SketchPlane.Create(doc, plane);
						uid.ActiveView.SketchPlane = active_sp;
						uid.ActiveView.ShowActiveWorkPlane();
						// Asks for exactly count_select_points points on the same plane. Zero or a
						// negative count still asks for the face but returns an empty list.
						for (int i = 0; i < count_select_points; i++)
						{
							try
							{
								pickPoint = uid.Selection.PickPoint(prompt_point);
								ps.Add(pickPoint);
							}
							catch (Autodesk.Revit.Exceptions.OperationCanceledException e)
							{
								// A cancel at any step discards the points already picked, so the
								// result is either all requested points or none.
								ps = new List<DB.XYZ>();
								break;
							}
						}
						uid.ActiveView.SketchPlane = sp1;
						uid.ActiveView.HideActiveWorkPlane();
						sketchTrans.Commit();
					}
				}
			}

			return ps;
		}

		/// <summary>
		/// Возвращает выбранную пользователем плоскость
		/// </summary>
		/// <param name="prompt_face"></param>
		/// <returns>Возвращает выбранную плоскость или null</returns>
		public static DB.Face PickFace(string prompt_face)
		{
			UIDocument uid = Quavevia.Revit.DB.McDocument.ActiveUIDocument;

			var doc = uid.Document;

			// Cancelling the face pick is not caught and reaches the caller.
			DB.Reference ref1 = Quavevia.Revit.DB.McDocument.ActiveUIDocument.Selection.PickObject(Autodesk.Revit.UI.Selection.ObjectType.Face, prompt_face);

			if (null != ref1)
			{
				DB.Element el1 = doc.GetElement(ref1.ElementId);
				if (null != el1)
				{
					// Set before the face is checked, so it keeps the element even when a null
					// face is returned.
					_PickFaceElement = el1;

					DB.PlanarFace face = el1.GetGeometryObjectFromReference(ref1) as DB.PlanarFace;

					DB.GeometryElement ge = el1.get_Geometry(new DB.Options());

					DB.Transform trans = null;
					foreach (var geomobj in ge)
					{
						DB.GeometryInstance geomInstance = geomobj as DB.GeometryInstance;
						if (null != geomInstance)
						{
							trans = geomInstance.Transform;
						}
					}

					// A picked face of a family instance is in family coordinates. It is turned
					// into a solid, transformed, and the matching face is taken from the result so
					// that the returned face is in model coordinates.
					if (null != trans && el1 is DB.FamilyInstance && null != face)
					{
						// Builds a solid from the face with thickness McxConverter.ToFt(1), so the
						// face can be moved with McxSolid.Transform.
						DB.Solid sld = Quavevia.Revit.DB.McxFace.ToSolid(face, Quavevia.Revit.DB.McxConverter.ToFt(1));

						var lst = Quavevia.Revit.DB.McxSolid.GetFaces(Quavevia.Revit.DB.McxSolid.Transform(sld, trans));

						// The matching face is the slab's face whose normal is the picked face's
						// normal in model coordinates (its outer face, McxConverter.ToFt(1) off the
						// picked face); the slab's other face of the same area faces the other way.
						DB.Face modelFace = lst.OfType<DB.PlanarFace>().Where(x => x.FaceNormal.IsAlmostEqualTo(trans.OfVector(face.FaceNormal))).FirstOrDefault();

						if (null == modelFace)
						{
							// Fallback: the first face of a freshly transformed solid, built again
							// from sld and trans.
							modelFace = Quavevia.Revit.DB.McxSolid.GetFaces(Quavevia.Revit.DB.McxSolid.Transform(sld, trans)).First();
						}

						return modelFace;
					}
					else
					{
						// Non-family elements, family instances without a GeometryInstance, and
						// non-planar faces return the face as given by the reference. This is null
						// when the face is not planar.
						return face;
					}
				}
			}

			// Cleared when the reference does not resolve to an element. A cancelled pick throws
			// before this line and leaves the previous value.
			_PickFaceElement = null;

			return null;
		}

		#endregion

		/// <summary>
		///
		/// </summary>
		/// <param name="sel"></param>
		/// <returns></returns>
		internal static IEnumerable<DB.Element> Elements(Autodesk.Revit.UI.Selection.Selection sel)
		{
			return Quavevia.Revit.DB.McxElement.ToElements(sel.GetElementIds().ToList<DB.ElementId>(), Quavevia.Revit.DB.McDocument.ActiveDocument);
		}

		#region Выбор элементов

		#region Выбор одного элемента

		/// <summary>
		/// Выбор одного элемента
		/// </summary>
		/// <param name="bic"></param>
		/// <param name="comments"></param>
		/// <returns></returns>
		public static DB.Element SelectElement(DB.BuiltInCategory bic, string comments)
		{
			var uidoc = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument);

			try
			{
				Selection.SelectionFilterOST selFilter = new Selection.SelectionFilterOST(bic);

				// The Esc hint is appended to the caller's prompt.
				DB.Reference refer = uidoc.Selection.PickObject(Autodesk.Revit.UI.Selection.ObjectType.Element, selFilter, $"{comments}, или [Esc] для выхода.");

				if (null == refer) return null;
				return uidoc.Document.GetElement(refer);
			}
			catch (Autodesk.Revit.Exceptions.OperationCanceledException e)
			{
				return null;
			}
			catch (Autodesk.Revit.Exceptions.InvalidOperationException e)
			{
				Windows.MsgBox(Quavevia.Revit.DB.McLanguage.Get(ResLSelection.Ошибка_Переведите_курсор_в_активный_вид_и_повторите2));
				return null;
			}
		}

		/// <summary>
		/// Выбор одного элемента
		/// </summary>
		/// <param name="bic"></param>
		/// <param name="comments"></param>
		/// <param name="IsUseActiveSelection">Учесть предварительно выбранные перед запуском команды элементы</param>
		/// <returns></returns>
		public static DB.Element SelectElement(DB.BuiltInCategory bic, string comments, bool IsUseActiveSelection)
		{
			// The preselection is used only when it is exactly one element of category bic.
			// Otherwise the user is prompted.
			if (IsUseActiveSelection)
			{
				DB.Element ele = GetSingleSelectedElement(bic);

				if (null != ele) return ele;
			}

			return SelectElement(bic, comments);
		}

		/// <summary>
		/// Возвращает начально выбранный один элемент перед запуском команды, если это один элемент и больше не 1, иначе null
		/// </summary>
		private static DB.Element GetSingleSelectedElement()
		{
			var uidoc = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument);

			DB.Element ele = null;
			IEnumerable<DB.Element> sels = Selection.Elements(uidoc.Selection);

			// Returns the element only when exactly one element is selected, whatever its
			// category.
			if (1 == sels.Count())
			{
				foreach (DB.Element el in sels)
				{
					ele = el;
				}
			}

			return ele;
		}

		/// <summary>
		/// Возвращает начально выбранный один элемент перед запуском команды, если это один элемент и больше не 1, иначе null
		/// </summary>
		/// <param name="bic"></param>
		/// <returns></returns>
		private static DB.Element GetSingleSelectedElement(DB.BuiltInCategory bic)
		{
			var uidoc = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument);

			DB.Element ele = null;
			IEnumerable<DB.Element> sels = Selection.Elements(uidoc.Selection);

			// Two or more selected elements give null even if one of them matches bic.
			if (1 == sels.Count())
			{
				foreach (DB.Element el in sels)
				{
					if (Quavevia.Revit.DB.McxElement.BuiltCategory(el) == bic)
					{
						ele = el;
					}
				}
			}

			return ele;
		}

		#endregion

		/// <summary>
		/// Выбор единичного элемента по типу фильтра
		/// </summary>
		/// <param name="filter"></param>
		/// <param name="comments"></param>
		/// <returns></returns>
		public static DB.Element SelectElement(Autodesk.Revit.UI.Selection.ISelectionFilter filter, string comments)
		{
			var uidoc = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument);

			try
			{
				DB.Reference refer = uidoc.Selection.PickObject(Autodesk.Revit.UI.Selection.ObjectType.Element, filter, $"{comments}, или [Esc] для выхода.");

				if (null == refer) return null;
				return uidoc.Document.GetElement(refer);
			}
			catch (Autodesk.Revit.Exceptions.OperationCanceledException e)
			{
				return null;
			}
			catch (Autodesk.Revit.Exceptions.InvalidOperationException e)
			{
				Windows.MsgBox(Quavevia.Revit.DB.McLanguage.Get(ResLSelection.Ошибка_Переведите_курсор_в_активный_вид_и_повторите2));
				return null;
			}
		}

		/// <summary>
		/// Выбор группы элементов по типу фильтра
		/// </summary>
		/// <param name="filter"></param>
		/// <param name="comments"></param>
		/// <returns></returns>
		public static List<DB.Element> SelectElements(Autodesk.Revit.UI.Selection.ISelectionFilter filter, string comments)
		{
			var uidoc = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument);

			List<DB.Element> els = new List<DB.Element>();

			try
			{
				// On cancel or error the list is still empty, because elements are added only
				// after PickObjects returns.
				var refers = uidoc.Selection.PickObjects(Autodesk.Revit.UI.Selection.ObjectType.Element, filter, comments);

				foreach (DB.Reference refer in refers)
				{
					els.Add(uidoc.Document.GetElement(refer));
				}

				return els;
			}
			catch (Autodesk.Revit.Exceptions.OperationCanceledException e)
			{
				return els;
			}
			catch (Autodesk.Revit.Exceptions.InvalidOperationException e)
			{
				Windows.MsgBox(Quavevia.Revit.DB.McLanguage.Get(ResLSelection.Ошибка_Переведите_курсор_в_активный_вид_и_повторите2));
				return els;
			}
		}

		/// <summary>
		/// Выбор одного элемента из разных категорий
		/// </summary>
		/// <param name="bics"></param>
		/// <param name="comments"></param>
		/// <returns></returns>
		public static DB.Element SelectElement(List<DB.BuiltInCategory> bics, string comments)
		{
			var uidoc = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument);

			try
			{
				Selection.SelectionFiltersOST selFilter = new Selection.SelectionFiltersOST(bics);
				DB.Reference refer = uidoc.Selection.PickObject(Autodesk.Revit.UI.Selection.ObjectType.Element, selFilter, $"{comments}, или [Esc] для выхода.");

				if (null == refer) return null;
				return uidoc.Document.GetElement(refer);
			}
			catch (Autodesk.Revit.Exceptions.OperationCanceledException e)
			{
				return null;
			}
			catch (Autodesk.Revit.Exceptions.InvalidOperationException e)
			{
				Windows.MsgBox(Quavevia.Revit.DB.McLanguage.Get(ResLSelection.Ошибка_Переведите_курсор_в_активный_вид_и_повторите2));
				return null;
			}
		}

		/// <summary>
		/// Выбор одного элемента
		/// </summary>
		/// <param name="comments"></param>
		/// <returns></returns>
		public static DB.Element SelectElement(string comments)
		{
			var uidoc = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument);

			try
			{
				DB.Reference refer = uidoc.Selection.PickObject(Autodesk.Revit.UI.Selection.ObjectType.Element, comments);
				return Quavevia.Revit.DB.McDocument.ActiveDocument.GetElement(refer);
			}
			catch (Autodesk.Revit.Exceptions.OperationCanceledException e)
			{
				return null;
			}
			catch (Autodesk.Revit.Exceptions.InvalidOperationException e)
			{
				Windows.MsgBox(Quavevia.Revit.DB.McLanguage.Get(ResLSelection.Ошибка_Переведите_курсор_в_активный_вид_и_повторите2));
				return null;
			}
		}

		#endregion

		#region Выбор элементов Links

		/// <summary>
		/// Выбор единичных элементов Links из конкретного документа проекта
		/// </summary>
		/// <param name="doclink"></param>
		/// <param name="prompt"></param>
		/// <returns></returns>
		public static IEnumerable<Quavevia.Revit.DB.McElement> SelectLinkElements(DB.Document doclink, string prompt)
		{
			// Any exception, including a cancelled pick, ends in an empty list.
			try
			{
				var sel = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument).Selection;

				List<Quavevia.Revit.DB.McElement> ret = new List<Quavevia.Revit.DB.McElement>();

				InLinkSelectionFilter selectionFilter = new InLinkSelectionFilter();
				selectionFilter.m_doc = doclink;

				var refers = sel.PickObjects(Autodesk.Revit.UI.Selection.ObjectType.LinkedElement, selectionFilter, prompt);

				foreach (var reference in refers)
				{
					ret.Add(Quavevia.Revit.DB.McxReference.ToMc(reference));
				}

				// Keeps the first McElement for each Id, so picking the same element twice yields
				// one entry.
				return ret.GroupBy(x => x.Id).Select(x => x.First()).ToList<Quavevia.Revit.DB.McElement>();
			}
			catch
			{
			}

			return new List<Quavevia.Revit.DB.McElement>();
		}

		/// <summary>
		/// Выбор единичных элементов Links
		/// </summary>
		/// <param name="prompt"></param>
		/// <returns></returns>
		public static IEnumerable<Quavevia.Revit.DB.McElement> SelectLinkElements(string prompt)
		{
			try
			{
				var sel = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument).Selection;

				List<Quavevia.Revit.DB.McElement> ret = new List<Quavevia.Revit.DB.McElement>();

				InLinkSelectionFilter selectionFilter = new InLinkSelectionFilter();
				// A null m_doc makes the filter accept every link instance.
				selectionFilter.m_doc = null;                                           // ! null == m_doc

				var refers = sel.PickObjects(Autodesk.Revit.UI.Selection.ObjectType.LinkedElement, selectionFilter, prompt);

				foreach (var reference in refers)
				{
					ret.Add(Quavevia.Revit.DB.McxReference.ToMc(reference));
				}

				return ret.GroupBy(x => x.Id).Select(x => x.First()).ToList<Quavevia.Revit.DB.McElement>();
			}
			catch
			{
			}

			return new List<Quavevia.Revit.DB.McElement>();
		}

		/// <summary>
		/// Выбор единичных элементов Links
		/// </summary>
		/// <returns></returns>
		public static IEnumerable<Quavevia.Revit.DB.McElement> SelectLinkElements()
		{
			try
			{
				var sel = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument).Selection;

				List<Quavevia.Revit.DB.McElement> ret = new List<Quavevia.Revit.DB.McElement>();

				InLinkSelectionFilter selectionFilter = new InLinkSelectionFilter();
				selectionFilter.m_doc = null;                                           // ! null == m_doc

				var refers = sel.PickObjects(
					Autodesk.Revit.UI.Selection.ObjectType.LinkedElement,
					selectionFilter,
					Quavevia.Revit.DB.McLanguage.Get(ResLSelection.Select_Multiple_Elements));

				foreach (var reference in refers)
				{
					ret.Add(Quavevia.Revit.DB.McxReference.ToMc(reference));
				}

				return ret.GroupBy(x => x.Id).Select(x => x.First()).ToList<Quavevia.Revit.DB.McElement>();
			}
			catch
			{
			}

			return new List<Quavevia.Revit.DB.McElement>();
		}

		/// <summary>
		/// Выбор единичных элементов Links из конкретного документа проекта
		/// </summary>
		/// <param name="doclink"></param>
		/// <returns></returns>
		public static IEnumerable<Quavevia.Revit.DB.McElement> SelectLinkElements(DB.Document doclink)
		{
			try
			{
				var sel = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument).Selection;

				List<Quavevia.Revit.DB.McElement> ret = new List<Quavevia.Revit.DB.McElement>();

				InLinkSelectionFilter selectionFilter = new InLinkSelectionFilter();
				selectionFilter.m_doc = doclink;

				var refers = sel.PickObjects(
					Autodesk.Revit.UI.Selection.ObjectType.LinkedElement,
					selectionFilter,
					Quavevia.Revit.DB.McLanguage.Get(ResLSelection.Select_Multiple_Elements));

				foreach (var reference in refers)
				{
					ret.Add(Quavevia.Revit.DB.McxReference.ToMc(reference));
				}

				return ret.GroupBy(x => x.Id).Select(x => x.First()).ToList<Quavevia.Revit.DB.McElement>();
			}
			catch
			{
			}

			return new List<Quavevia.Revit.DB.McElement>();
		}

		#region Множественный выбор единичных элементов Links из конкретного документа проекта только с заданной их категорией

		/// <summary>
		/// Множественный выбор единичных элементов Links из конкретного документа проекта только с заданной их категорией
		/// </summary>
		/// <param name="doclink"></param>
		/// <param name="bics"></param>
		/// <param name="prompt"></param>
		/// <returns></returns>
		public static IEnumerable<Quavevia.Revit.DB.McElement> SelectLinkElements(DB.Document doclink, List<DB.BuiltInCategory> bics, string prompt)
		{
			try
			{
				var sel = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument).Selection;

				List<Quavevia.Revit.DB.McElement> ret = new List<Quavevia.Revit.DB.McElement>();

				InLinkSelectionFilterCategories selectionFilter = new InLinkSelectionFilterCategories();
				selectionFilter.m_bics = bics;
				selectionFilter.m_doc = doclink;

				var refers = sel.PickObjects(Autodesk.Revit.UI.Selection.ObjectType.LinkedElement, selectionFilter, prompt);

				foreach (var reference in refers)
				{
					ret.Add(Quavevia.Revit.DB.McxReference.ToMc(reference));
				}

				return ret.GroupBy(x => x.Id).Select(x => x.First()).ToList<Quavevia.Revit.DB.McElement>();
			}
			catch
			{
			}

			return new List<Quavevia.Revit.DB.McElement>();
		}

		/// <summary>
		/// Множественный выбор единичных элементов Links из конкретного документа проекта только с заданной их категорией
		/// </summary>
		/// <param name="doclink"></param>
		/// <param name="bic"></param>
		/// <param name="prompt"></param>
		/// <returns></returns>
		public static IEnumerable<Quavevia.Revit.DB.McElement> SelectLinkElements(DB.Document doclink, DB.BuiltInCategory bic, string prompt)
		{
			try
			{
				var sel = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument).Selection;

				List<Quavevia.Revit.DB.McElement> ret = new List<Quavevia.Revit.DB.McElement>();

				InLinkSelectionFilterCategories selectionFilter = new InLinkSelectionFilterCategories();
				selectionFilter.m_bics = new List<DB.BuiltInCategory>() { bic };
				selectionFilter.m_doc = doclink;

				var refers = sel.PickObjects(Autodesk.Revit.UI.Selection.ObjectType.LinkedElement, selectionFilter, prompt);

				foreach (var reference in refers)
				{
					ret.Add(Quavevia.Revit.DB.McxReference.ToMc(reference));
				}

				return ret.GroupBy(x => x.Id).Select(x => x.First()).ToList<Quavevia.Revit.DB.McElement>();
			}
			catch
			{
			}

			return new List<Quavevia.Revit.DB.McElement>();
		}

		/// <summary>
		/// Множественный выбор единичных элементов Links
		///
		/// Из всех документов проекта только с заданными их категориями
		/// </summary>
		/// <param name="bics"></param>
		/// <param name="comments"></param>
		/// <returns></returns>
		public static IEnumerable<Quavevia.Revit.DB.McElement> SelectLinkElements(List<DB.BuiltInCategory> bics, string comments)
		{
			var uidoc = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument);

			List<Quavevia.Revit.DB.McElement> els = new List<Quavevia.Revit.DB.McElement>();

			try
			{
				Selection.SelectionFiltersOSTLink selFilter = new Selection.SelectionFiltersOSTLink(bics);

				var refers = uidoc.Selection.PickObjects(Autodesk.Revit.UI.Selection.ObjectType.LinkedElement, selFilter, comments);

				foreach (var reference in refers)
				{
					els.Add(Quavevia.Revit.DB.McxReference.ToMc(reference));
				}

				// A cancel or error before this line returns the still-empty list, without
				// de-duplication.
				return els.GroupBy(x => x.Id).Select(x => x.First()).ToList<Quavevia.Revit.DB.McElement>();
			}
			catch (Autodesk.Revit.Exceptions.OperationCanceledException e)
			{
				return els;
			}
			catch (Autodesk.Revit.Exceptions.InvalidOperationException e)
			{
				Windows.MsgBox(Quavevia.Revit.DB.McLanguage.Get(ResLSelection.Ошибка_Переведите_курсор_в_активный_вид_и_повторите2));
				return els.ToList<Quavevia.Revit.DB.McElement>();
			}
		}

		#endregion

		#region Single

		/// <summary>
		/// Выбор элемента Links из конкретного документа проекта
		/// </summary>
		/// <param name="doclink"></param>
		/// <param name="prompt"></param>
		/// <returns></returns>
		public static Quavevia.Revit.DB.McElement SelectLinkElement(DB.Document doclink, string prompt)
		{
			var sel = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument).Selection;

			InLinkSelectionFilter selectionFilter = new InLinkSelectionFilter();
			selectionFilter.m_doc = doclink;

			// Any exception, including a cancelled pick, returns null.
			try
			{
				var refer = sel.PickObject(Autodesk.Revit.UI.Selection.ObjectType.LinkedElement, selectionFilter, prompt);

				return Quavevia.Revit.DB.McxReference.ToMc(refer);
			}
			catch
			{ }

			return null;
		}

		/// <summary>
		/// Выбор элемента Links из конкретного документа проекта
		/// </summary>
		/// <param name="doclink"></param>
		/// <returns></returns>
		public static Quavevia.Revit.DB.McElement SelectLinkElement(DB.Document doclink)
		{
			return SelectLinkElement(doclink, Quavevia.Revit.DB.McLanguage.Get(ResLSelection.Select));
		}

		/// <summary>
		/// Выбор элемента Links
		///
		/// Из всех документов проекта
		/// </summary>
		/// <param name="comments"></param>
		/// <returns></returns>
		public static Quavevia.Revit.DB.McElement SelectLinkElement(string comments)
		{
			// Passing the active document makes InLinkSelectionFilter accept every link, because
			// the Titles match.
			return SelectLinkElement(Quavevia.Revit.DB.McDocument.ActiveDocument, comments);
		}

		/// <summary>
		/// Выбор элемента Links
		///
		/// Из всех документов проекта
		/// </summary>
		/// <returns></returns>
		public static Quavevia.Revit.DB.McElement SelectLinkElement()
		{
			return SelectLinkElement(Quavevia.Revit.DB.McDocument.ActiveDocument, Quavevia.Revit.DB.McLanguage.Get(ResLSelection.Select));
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="doclink"></param>
		/// <param name="bics"></param>
		/// <param name="comments"></param>
		/// <returns></returns>
		public static Quavevia.Revit.DB.McElement SelectLinkElement(DB.Document doclink, List<DB.BuiltInCategory> bics, string comments)
		{
			try
			{
				var sel = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument).Selection;

				List<Quavevia.Revit.DB.McElement> ret = new List<Quavevia.Revit.DB.McElement>();

				InLinkSelectionFilterCategories selectionFilter = new InLinkSelectionFilterCategories();
				selectionFilter.m_bics = bics;
				selectionFilter.m_doc = doclink;

				var refer = sel.PickObject(Autodesk.Revit.UI.Selection.ObjectType.LinkedElement, selectionFilter, comments);

				return Quavevia.Revit.DB.McxReference.ToMc(refer);
			}
			catch
			{
			}

			return null;
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="bic"></param>
		/// <param name="comments"></param>
		/// <returns></returns>
		public static Quavevia.Revit.DB.McElement SelectLinkElement(DB.BuiltInCategory bic, string comments)
		{
			// The active document as doclink lets the filter accept links from any linked
			// document, restricted to category bic.
			return SelectLinkElement(Quavevia.Revit.DB.McDocument.ActiveDocument, new List<DB.BuiltInCategory>() { bic }, comments);
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="doclink"></param>
		/// <param name="bic"></param>
		/// <param name="comments"></param>
		/// <returns></returns>
		public static Quavevia.Revit.DB.McElement SelectLinkElement(DB.Document doclink, DB.BuiltInCategory bic, string comments)
		{
			return SelectLinkElement(doclink, new List<DB.BuiltInCategory>() { bic }, comments);
		}

		#endregion

		#endregion

		#region Выбор Elements

		/// <summary>
		/// Множественный выбор Elements
		/// </summary>
		/// <param name="comments"></param>
		/// <returns></returns>
		public static IEnumerable<DB.Element> SelectElements(string comments)
		{
			UIDocument uidoc = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument);

			List<DB.Element> els = new List<DB.Element>();

			try
			{
				var refers = uidoc.Selection.PickObjects(Autodesk.Revit.UI.Selection.ObjectType.Element, comments);

				foreach (DB.Reference reference in refers)
				{
					els.Add(uidoc.Document.GetElement(reference));
				}

				return els;
			}
			catch (Autodesk.Revit.Exceptions.OperationCanceledException e)
			{
				return els;
			}
			catch (Autodesk.Revit.Exceptions.InvalidOperationException e)
			{
				Windows.MsgBox(Quavevia.Revit.DB.McLanguage.Get(ResLSelection.Ошибка_Переведите_курсор_в_активный_вид_и_повторите2));
				return els;
			}
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="bic"></param>
		/// <param name="comments"></param>
		/// <returns></returns>
		public static IEnumerable<DB.Element> SelectElements(DB.BuiltInCategory bic, string comments)
		{
			return SelectElements(new List<DB.BuiltInCategory>() { bic }, comments);
		}

		/// <summary>
		/// Множественный выбор Element с категориями из коллекции категорий
		/// </summary>
		/// <param name="bics"></param>
		/// <param name="comments"></param>
		/// <returns></returns>
		public static IEnumerable<DB.Element> SelectElements(List<DB.BuiltInCategory> bics, string comments)
		{
			UIDocument uidoc = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument);

			List<DB.Element> els = new List<DB.Element>();

			try
			{
				Selection.SelectionFiltersOST selFilter = new Selection.SelectionFiltersOST(bics);

				var refers = uidoc.Selection.PickObjects(Autodesk.Revit.UI.Selection.ObjectType.Element, selFilter, comments);

				foreach (DB.Reference reference in refers)
				{
					els.Add(uidoc.Document.GetElement(reference));
				}

				return els;
			}
			catch (Autodesk.Revit.Exceptions.OperationCanceledException e)
			{
				return els;
			}
			catch (Autodesk.Revit.Exceptions.InvalidOperationException e)
			{
				Windows.MsgBox(Quavevia.Revit.DB.McLanguage.Get(ResLSelection.Ошибка_Переведите_курсор_в_активный_вид_и_повторите2));
				return els.ToList<DB.Element>();
			}
		}

		/// <summary>
		/// Множественный выбор Element с категорией
		///
		/// или же Возьмёт ранее созданный пользователем выбор
		/// </summary>
		/// <param name="bic"></param>
		/// <param name="comments"></param>
		/// <param name="IsUseActiveSelection">Использовать исходное выделение</param>
		/// <returns></returns>
		public static IEnumerable<DB.Element> SelectElements(DB.BuiltInCategory bic, string comments, bool IsUseActiveSelection)
		{
			if (IsUseActiveSelection)
			{
				// ActiveGetElements(bic) has already dropped other categories. A preselection of
				// walls and doors with bic = walls therefore returns only the walls, and a prompt
				// is shown only when none of bic were preselected.
				List<DB.Element> activeElements = Selection.ActiveGetElements(bic).ToList<DB.Element>();

				if (activeElements.Count > 0 && 0 == activeElements.Where(x => Quavevia.Revit.DB.McxElement.BuiltCategory(x) != bic).Count())
				{
					return activeElements;
				}
			}

			return SelectElements(bic, comments);
		}

		/// <summary>
		/// Множественный выбор References с категориями из коллекции категорий
		///
		/// (Modus operandi)
		/// </summary>
		/// <param name="type"></param>
		/// <param name="bics"></param>
		/// <param name="comments"></param>
		/// <returns></returns>
		public static IEnumerable<DB.Reference> SelectReferences(
			Autodesk.Revit.UI.Selection.ObjectType type,
			List<DB.BuiltInCategory> bics,
			string comments)
		{
			UIDocument uidoc = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument);

			List<DB.Reference> els = new List<DB.Reference>();

			try
			{
				Selection.SelectionFiltersOST selFilter = new Selection.SelectionFiltersOST(bics);

				els = uidoc.Selection.PickObjects(
					type, selFilter,
					comments).ToList<DB.Reference>();

				// Repeated picks of the same object collapse to one reference, keyed by
				// McxReference.UniqueId.
				return els.GroupBy(x => Quavevia.Revit.DB.McxReference.UniqueId(x)).Select(x => x.First()).ToList<DB.Reference>();
			}
			catch (Autodesk.Revit.Exceptions.OperationCanceledException e)
			{
				// els is assigned only after PickObjects returns, so a cancel returns an empty
				// list.
				return els;
			}
			catch (Autodesk.Revit.Exceptions.InvalidOperationException e)
			{
				Windows.MsgBox(Quavevia.Revit.DB.McLanguage.Get(ResLSelection.Ошибка_Переведите_курсор_в_активный_вид_и_повторите2));
				return els.ToList<DB.Reference>();
			}
		}

		/// <summary>
		/// Множественный выбор References по фильтру
		///
		/// (Modus operandi)
		/// </summary>
		/// <param name="type"></param>
		/// <param name="selFilter"></param>
		/// <param name="comments"></param>
		/// <returns></returns>
		public static IEnumerable<DB.Reference> SelectReferences(
			Autodesk.Revit.UI.Selection.ObjectType type,
			Autodesk.Revit.UI.Selection.ISelectionFilter selFilter,
			string comments)
		{
			UIDocument uidoc = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument);

			List<DB.Reference> els = new List<DB.Reference>();

			try
			{
				els = uidoc.Selection.PickObjects(
					type, selFilter,
					comments).ToList<DB.Reference>();

				return els.GroupBy(x => Quavevia.Revit.DB.McxReference.UniqueId(x)).Select(x => x.First()).ToList<DB.Reference>();
			}
			catch (Autodesk.Revit.Exceptions.OperationCanceledException e)
			{
				return els;
			}
			catch (Autodesk.Revit.Exceptions.InvalidOperationException e)
			{
				Windows.MsgBox(Quavevia.Revit.DB.McLanguage.Get(ResLSelection.Ошибка_Переведите_курсор_в_активный_вид_и_повторите2));
				return els.ToList<DB.Reference>();
			}
		}

		/// <summary>
		/// Единичный выбор Reference с категориями из коллекции категорий
		///
		/// (Modus operandi)
		/// </summary>
		/// <param name="type"></param>
		/// <param name="bics"></param>
		/// <param name="statusPrompt"></param>
		/// <returns></returns>
		public static DB.Reference SelectReference(
			Autodesk.Revit.UI.Selection.ObjectType type,
			List<DB.BuiltInCategory> bics,
			string statusPrompt)
		{
			UIDocument uidoc = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument);

			try
			{
				Selection.SelectionFiltersOST selFilter = new Selection.SelectionFiltersOST(bics);

				return uidoc.Selection.PickObject(
					type,
					selFilter,
					statusPrompt);
			}
			catch (Autodesk.Revit.Exceptions.OperationCanceledException e)
			{
				return null;
			}
			catch (Autodesk.Revit.Exceptions.InvalidOperationException e)
			{
				Windows.MsgBox(Quavevia.Revit.DB.McLanguage.Get(ResLSelection.Ошибка_Переведите_курсор_в_активный_вид_и_повторите2));
				return null;
			}
		}

		/// <summary>
		/// Единичный выбор Reference по фильтру
		///
		/// (Modus operandi)
		/// </summary>
		/// <param name="type"></param>
		/// <param name="selFilter"></param>
		/// <param name="statusPrompt"></param>
		/// <returns></returns>
		public static DB.Reference SelectReference(
			Autodesk.Revit.UI.Selection.ObjectType type,
			Autodesk.Revit.UI.Selection.ISelectionFilter selFilter,
			string statusPrompt)
		{
			UIDocument uidoc = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument);

			try
			{
				return uidoc.Selection.PickObject(
					type, selFilter,
					statusPrompt);
			}
			catch (Autodesk.Revit.Exceptions.OperationCanceledException e)
			{
				return null;
			}
			catch (Autodesk.Revit.Exceptions.InvalidOperationException e)
			{
				Windows.MsgBox(Quavevia.Revit.DB.McLanguage.Get(ResLSelection.Ошибка_Переведите_курсор_в_активный_вид_и_повторите2));
				return null;
			}
		}

		/// <summary>
		/// Единичный выбор Reference
		///
		/// (Modus operandi)
		/// </summary>
		/// <param name="type"></param>
		/// <param name="statusPrompt"></param>
		/// <returns></returns>
		public static DB.Reference SelectReference(
			Autodesk.Revit.UI.Selection.ObjectType type,
			string statusPrompt)
		{
			UIDocument uidoc = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument);

			try
			{
				return uidoc.Selection.PickObject(type, statusPrompt);
			}
			catch (Autodesk.Revit.Exceptions.OperationCanceledException e)
			{
				return null;
			}
			catch (Autodesk.Revit.Exceptions.InvalidOperationException e)
			{
				Windows.MsgBox(Quavevia.Revit.DB.McLanguage.Get(ResLSelection.Ошибка_Переведите_курсор_в_активный_вид_и_повторите2));
				return null;
			}
		}

		/// <summary>
		/// Выбор McEdge
		/// </summary>
		/// <returns></returns>
		public static Quavevia.Revit.DB.McEdge SelectEdge(string prompt)
		{
			// A cancelled or failed edge pick passes null to the McEdge constructor.
			return new Quavevia.Revit.DB.McEdge(SelectReference(Autodesk.Revit.UI.Selection.ObjectType.Edge, prompt));
		}

		#endregion

		#region Сеттеры и геттеры активного выбора

		// сеттеры

		/// <summary>
		/// Снять выделение со всех объектов в активном проекте
		/// </summary>
		public static void ActiveClear()
		{
			var uidoc = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument);

			List<DB.Reference> lst = new List<DB.Reference>();
			// Setting an empty reference list clears the selection, including elements in links.
			uidoc.Selection.SetReferences(lst);

			uidoc.RefreshActiveView();
		}

		#region Установка выделения

		/// <summary>
		/// Выделяет в активном проекте Elements
		/// </summary>
		/// <param name="lst"></param>
		public static void ActiveSet(List<DB.Element> lst)
		{
			var uidoc = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument);

			// Only host element ids can be set this way; use the McElement overload for linked
			// elements.
			List<DB.ElementId> ids = Quavevia.Revit.DB.McxConverter.ToIds(lst).ToList<DB.ElementId>();

			uidoc.Selection.SetElementIds(ids);
		}

		/// <summary>
		/// Выделяет в активном проекте McElements
		/// </summary>
		/// <param name="lst"></param>
		public static void ActiveSet(List<Quavevia.Revit.DB.McElement> lst)
		{
			// Invalid McElements are dropped first, so no Reference is built for them.
			lst = lst.Where(x => Quavevia.Revit.DB.McxElement.IsValid(x)).ToList<Quavevia.Revit.DB.McElement>();

			var uidoc = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument);

			// Clears and redraws before setting the new selection, so the previous selection does
			// not remain.
			ActiveClear();

			uidoc.RefreshActiveView();

			uidoc.Selection.SetReferences(lst.Select(x =>
			{
				// A linked element must be selected through a link reference built from its
				// RevitLinkInstance. A plain Reference would point into the host document.
				if (null != x.LinkElement)
				{
					return new DB.Reference(x.Element).CreateLinkReference(x.LinkElement);
				}
				else
				{
					return new DB.Reference(x.Element);
				}
			}).ToList<DB.Reference>());

			uidoc.RefreshActiveView();
		}

		#endregion

		// геттеры

		#region Геттер для получения уже выбранных объектов из дополнительного класса, наследуемого от McElement

		/// <summary>
		///
		/// </summary>
		/// <param name="sel"></param>
		/// <returns></returns>
		internal static IEnumerable<Quavevia.Revit.DB.McElement> McElements(Autodesk.Revit.UI.Selection.Selection sel)
		{
			// GetReferences includes linked elements, which is why these getters can return
			// McElements from links. The Select is lazy and runs when the result is enumerated.
			return sel.GetReferences().ToList<DB.Reference>().Select(x => Quavevia.Revit.DB.McxReference.ToMc(x));
		}

		/// <summary>
		/// Возвращает McElements, выбранные на момент запуска команды, если таковые были
		/// </summary>
		/// <returns></returns>
		public static IEnumerable<Quavevia.Revit.DB.McElement> ActiveGetMcElements()
		{
			UIDocument uidoc = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument);

			return Selection.McElements(uidoc.Selection);
		}

		/// <summary>
		/// Возвращает McElements, выбранные на момент запуска команды по категории
		/// </summary>
		/// <param name="bic"></param>
		/// <returns></returns>
		public static IEnumerable<Quavevia.Revit.DB.McElement> ActiveGetMcElements(DB.BuiltInCategory bic)
		{
			UIDocument uidoc = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument);

			// Lazy: the category test runs each time the result is enumerated.
			return Selection.McElements(uidoc.Selection).Where(x => x.BuiltInCategory == bic);
		}

		/// <summary>
		/// Возвращает McElements, выбранные на момент запуска команды по коллекции категорий
		/// </summary>
		/// <param name="bics"></param>
		/// <returns></returns>
		public static List<Quavevia.Revit.DB.McElement> ActiveGetMcElements(List<DB.BuiltInCategory> bics)
		{
			UIDocument uidoc = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument);

			List<Quavevia.Revit.DB.McElement> ret = new List<Quavevia.Revit.DB.McElement>();

			foreach (Quavevia.Revit.DB.McElement mcEle in Selection.McElements(uidoc.Selection))
			{
				if (bics.Contains(mcEle.BuiltInCategory))
				{
					ret.Add(mcEle);
				}
			}

			return ret;
		}

		#endregion

		#region Геттер для получения уже выбранных объектов

		/// <summary>
		/// Возвращает выбранные Elements на момент запуска команды, если таковые были
		/// </summary>
		/// <returns></returns>
		public static IEnumerable<DB.Element> ActiveGetElements()
		{
			UIDocument uidoc = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument);

			return Selection.Elements(uidoc.Selection);
		}

		/// <summary>
		/// Возвращает выбранные Elements на момент запуска команды по категории, если таковые были
		/// </summary>
		/// <param name="bic"></param>
		/// <returns></returns>
		public static IEnumerable<DB.Element> ActiveGetElements(DB.BuiltInCategory bic)
		{
			UIDocument uidoc = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument);

			// Lazy: the category test runs each time the result is enumerated.
			return Selection.Elements(uidoc.Selection)
						.Where(x => Quavevia.Revit.DB.McxElement.BuiltCategory(x) == bic);
		}

		/// <summary>
		/// Возвращает выбранные Elements на момент запуска команды по коллекции категорий
		/// </summary>
		/// <param name="bics"></param>
		/// <returns></returns>
		public static List<DB.Element> ActiveGetElements(List<DB.BuiltInCategory> bics)
		{
			UIDocument uidoc = new UIDocument(Quavevia.Revit.DB.McDocument.ActiveDocument);

			List<DB.Element> ret = new List<DB.Element>();

			foreach (DB.Element ele in Selection.Elements(uidoc.Selection))
			{
				if (bics.Contains(Quavevia.Revit.DB.McxElement.BuiltCategory(ele)))
				{
					ret.Add(ele);
				}
			}

			return ret;
		}

		#endregion

		/// <summary>
		/// изолировать только на видах и не выключать изоляцию
		/// </summary>
		public static void ActiveIsolateElements()
		{
			// Isolates the elements currently selected in the active view.
			List<DB.Element> lst = Selection.ActiveGetElements().ToList<DB.Element>();

			DB.Document doc = Quavevia.Revit.DB.McDocument.ActiveDocument;

			using (DB.Transaction trans = new DB.Transaction(doc, "IsolateElements"))
			{
				trans.Start();
				try
				{
					// With nothing selected, the transaction commits without changing the view.
					if (lst.Count > 0)
					{
						// An active temporary hide/isolate is switched off before the new
						// isolation is applied.
						if (doc.ActiveView.IsTemporaryHideIsolateActive())
							doc.ActiveView.DisableTemporaryViewMode(DB.TemporaryViewMode.TemporaryHideIsolate);

						doc.ActiveView.IsolateElementsTemporary(lst.Select(x => x.Id).ToList<DB.ElementId>());
					}
				}
				catch
				{ }
				// Committed even when isolation threw. If the exception came after
				// DisableTemporaryViewMode, the view is left with no temporary isolation.
				trans.Commit();
			}
		}

		/// <summary>
		/// изолировать только на видах и не выключать изоляцию
		/// </summary>
		/// <param name="lst_elems"></param>
		public static void ActiveIsolateElements(List<DB.Element> lst_elems)
		{
			DB.Document doc = Quavevia.Revit.DB.McDocument.ActiveDocument;

			using (DB.Transaction trans = new DB.Transaction(doc, "IsolateElements"))
			{
				trans.Start();
				try
				{
					// An empty list commits without changing the view.
					if (lst_elems.Count > 0)
					{
						if (doc.ActiveView.IsTemporaryHideIsolateActive())
						{
							doc.ActiveView.DisableTemporaryViewMode(DB.TemporaryViewMode.TemporaryHideIsolate);
						}

						doc.ActiveView.IsolateElementsTemporary(lst_elems.Select(x => x.Id).ToList<DB.ElementId>());
					}
				}
				catch
				{ }
				// Committed even when isolation threw. If the exception came after
				// DisableTemporaryViewMode, the view is left with no temporary isolation.
				trans.Commit();
			}
		}

		#endregion

		#region Внутренние классы

		/// <summary>
		///
		/// </summary>
		private class SelectionFilterOST : Autodesk.Revit.UI.Selection.ISelectionFilter
		{
			/// <summary>
			///
			/// </summary>
			/// <param name="cat"></param>
			public SelectionFilterOST(DB.BuiltInCategory cat)
			{
				categoryId = -1;
				categoryId = (int)cat;
			}

			private int categoryId;

			/// <summary>
			///
			/// </summary>
			/// <param name="e"></param>
			/// <returns></returns>
			public bool AllowElement(DB.Element e)
			{
				// BuiltInCategory values are the integer ids of their categories, so the enum cast
				// compares directly with Category.Id.IntegerValue.
				if (e.Category != null && e.Category.Id.IntegerValue == categoryId)
				{
					return true;
				}
				return false;
			}

			/// <summary>
			///
			/// </summary>
			/// <param name="reference"></param>
			/// <param name="position"></param>
			/// <returns></returns>
			public bool AllowReference(DB.Reference reference, DB.XYZ position)
			{
				// Every reference on an accepted element is allowed; the category test is done
				// only in AllowElement.
				return true;
			}
		}

		#region Классы для выбора из конкретного или всех документов проекта
		/// <summary>
		///
		/// </summary>
		private class InLinkSelectionFilter : Autodesk.Revit.UI.Selection.ISelectionFilter
		{
			/// <summary>
			/// Holds the link instance from the most recent AllowElement call that received a
			/// RevitLinkInstance. AllowReference reads it to decide whether a reference points into
			/// the host or into a link. Non-link elements never reset it, so once any link instance
			/// has been seen, every later reference is resolved in that link's document.
			/// </summary>
			private DB.RevitLinkInstance m_currentInstance;                         //  - currently selected Instance from UI.
			public DB.Document m_doc = null;                                        //  - currently used Document from UI.

			#region ISelectionFilter Members

			public bool AllowElement(DB.Element e)
			{
				if (e is DB.RevitLinkInstance)
				{
					m_currentInstance = e as DB.RevitLinkInstance;

					if (null != m_currentInstance)
					{
						if (null != m_doc)
						{
							DB.Document m_doc_selected = m_currentInstance.GetLinkDocument();

							// Worked cases. m_doc null accepts any link instance. m_doc with the
							// same Title as the active document also accepts any link instance;
							// this is how the overloads that pass the active document select from
							// all links. Any other m_doc accepts only the link whose document
							// UniqueId equals m_doc's UniqueId.
							return
								null != m_doc
								? m_doc.Title == Quavevia.Revit.DB.McDocument.ActiveDocument.Title
									? true
									: Quavevia.Revit.DB.McxDocument.UniqueId(m_doc_selected) == Quavevia.Revit.DB.McxDocument.UniqueId(m_doc)
								: true;
						}

						return true;
					}
					return false;
				}

				// Any non-null element that is not a link instance passes, so filtering by
				// category or document is left to AllowReference.
				return (null != e ? true : false);
			}

			/// <summary>
			///
			/// </summary>
			/// <param name="refer"></param>
			/// <param name="point"></param>
			/// <returns></returns>
			public bool AllowReference(DB.Reference refer, DB.XYZ point)
			{
				// Host branch: this applies only while no link instance has been seen yet. The
				// reference is accepted when its ElementId resolves in the active document.
				if (null == m_currentInstance)
				{
					// referenced element is in host document

					if (null != Quavevia.Revit.DB.McDocument.ActiveDocument.GetElement(refer.ElementId))
					{
						return true;
					}
				}
				else
				{
					// referenced element is in linked file

					return null != m_currentInstance.GetLinkDocument().GetElement(refer.LinkedElementId);
				}

				return false;
			}
			#endregion
		}

		/// <summary>
		///
		/// </summary>
		private class InLinkSelectionFilterCategories : Autodesk.Revit.UI.Selection.ISelectionFilter
		{
			/// <summary>
			/// Set by callers after construction; it replaces this default list.
			/// </summary>
			public List<DB.BuiltInCategory> m_bics = new List<DB.BuiltInCategory>();

			private DB.RevitLinkInstance m_currentInstance;                         //  - currently selected Instance from UI.
			public DB.Document m_doc = null;                                           //  - currently used Document from UI.

			#region ISelectionFilter Members

			public bool AllowElement(DB.Element e)
			{
				if (e is DB.RevitLinkInstance)
				{
					m_currentInstance = e as DB.RevitLinkInstance;

					if (null != m_currentInstance)
					{
						if (null != m_doc)
						{
							DB.Document m_doc_selected = m_currentInstance.GetLinkDocument();

							// Same document rule as InLinkSelectionFilter: a Title equal to the
							// active document's accepts every link, otherwise the link document's
							// UniqueId must match m_doc's.
							return m_doc.Title == Quavevia.Revit.DB.McDocument.ActiveDocument.Title
								? true
								: Quavevia.Revit.DB.McxDocument.UniqueId(m_doc_selected) == Quavevia.Revit.DB.McxDocument.UniqueId(m_doc);
						}

						return true;
					}

					return false;
				}

				return (null != e ? true : false);
			}

			/// <summary>
			///
			/// </summary>
			/// <param name="refer"></param>
			/// <param name="point"></param>
			/// <returns></returns>
			public bool AllowReference(DB.Reference refer, DB.XYZ point)
			{
				// Both branches require the element's category to be in m_bics. An empty m_bics
				// therefore rejects every reference, unlike SelectionFiltersOSTLink and
				// SelectionFiltersOST, where an empty list accepts everything.
				if (null == m_currentInstance)
				{
					DB.Element el = Quavevia.Revit.DB.McDocument.ActiveDocument.GetElement(refer.ElementId);

					if (null != el && m_bics.Contains(Quavevia.Revit.DB.McxElement.BuiltCategory(el)))
					{
						return true;
					}
				}
				else
				{
					DB.Element el = m_currentInstance.GetLinkDocument().GetElement(refer.LinkedElementId);

					if (null != el && m_bics.Contains(Quavevia.Revit.DB.McxElement.BuiltCategory(el)))
					{
						return true;
					}
				}

				return false;
			}
			#endregion
		}

		/// <summary>
		///
		/// </summary>
		private class SelectionFiltersOSTLink : Autodesk.Revit.UI.Selection.ISelectionFilter
		{
			private List<DB.BuiltInCategory> _cats = new List<DB.BuiltInCategory>();

			/// <summary>
			///
			/// </summary>
			/// <param name="cats"></param>
			public SelectionFiltersOSTLink(List<DB.BuiltInCategory> cats)
			{
				// Stores the caller's list by reference. Changes the caller makes to it later also
				// change what this filter accepts.
				this._cats = cats;
			}

			private DB.RevitLinkInstance m_currentInstance;

			/// <summary>
			///
			/// </summary>
			/// <param name="e"></param>
			/// <returns></returns>
			public bool AllowElement(DB.Element e)
			{
				// Only link instances pass, so host elements can never be picked with this filter.
				// The instance is remembered for the AllowReference call that follows.
				m_currentInstance = e as DB.RevitLinkInstance;
				return (null != m_currentInstance);
			}

			/// <summary>
			///
			/// </summary>
			/// <param name="reference"></param>
			/// <param name="position"></param>
			/// <returns></returns>
			public bool AllowReference(DB.Reference reference, DB.XYZ position)
			{
				// Without a remembered link instance, the reference cannot be resolved in a link
				// document and is rejected.
				if (null == m_currentInstance)
				{
					return false;
				}

				DB.Element e = m_currentInstance.GetLinkDocument().GetElement(reference.LinkedElementId);

				// An empty category list accepts every linked element.
				if (_cats.Count == 0)
				{
					return true;
				}

				// Any exception while reading the element or its category counts as a rejection.
				// This covers an element without a category or a LinkedElementId that resolves to
				// null.
				try
				{
					int categoryId = e.Category.Id.IntegerValue;

					foreach (DB.BuiltInCategory bic in _cats)
					{
						if (Quavevia.Revit.DB.McxElement.BuiltCategory(e) == bic)
						{
							return true;
						}
					}
				}
				catch
				{ }

				return false;
			}
		}

		#endregion

		#region Классы для выбора из конкретного документа
		/// <summary>
		///
		/// </summary>
		private class SelectionFiltersOST : Autodesk.Revit.UI.Selection.ISelectionFilter
		{
			private List<DB.BuiltInCategory> _cats = new List<DB.BuiltInCategory>();

			/// <summary>
			///
			/// </summary>
			/// <param name="cats"></param>
			public SelectionFiltersOST(List<DB.BuiltInCategory> cats)
			{
				this._cats = cats;
			}

			/// <summary>
			///
			/// </summary>
			/// <param name="e"></param>
			/// <returns></returns>
			public bool AllowElement(DB.Element e)
			{
				// An empty category list accepts every element.
				if (_cats.Count == 0)
				{
					return true;
				}

				try
				{
					int categoryId = e.Category.Id.IntegerValue;
					foreach (DB.BuiltInCategory bic in _cats)
					{
						if (Quavevia.Revit.DB.McxElement.BuiltCategory(e) == bic)
						{
							return true;
						}
					}
				}
				catch
				{}

				return false;
			}

			/// <summary>
			///
			/// </summary>
			/// <param name="reference"></param>
			/// <param name="position"></param>
			/// <returns></returns>
			public bool AllowReference(DB.Reference reference, DB.XYZ position)
			{
				return true;
			}
		}
		#endregion

		#endregion
	}
}
