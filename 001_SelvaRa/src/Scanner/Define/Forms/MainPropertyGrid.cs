/*
 * Shows whatever the designer has selected in a property grid, falling back to the whole template,
 * and turns each edit into an undo step of the designer.
 */
using System;
using System.Windows.Forms;

namespace SelvaRa.Scanner.Define.Forms
{
    /// <summary>
    /// Properties of the designer's selected field, or of the template when none is selected.
    /// </summary>
    public class MainPropertyGrid : PropertyGrid, IMainTool
    {
        private McDesigner designer;

        public McDesigner Designer
        {
            get { return designer; }
            // Assigning the designer also registers the grid for its updates.
            set { designer = value; designer.Tools.Add(this); }
        }

        public void UpdateTool(MainToolArgs arg)
        {
            object obj = designer.ReportControl ?? (object)designer.Document;
            // When the object is unchanged, Refresh still shows values that changed elsewhere,
            // such as bounds set by dragging or by undo.
            if (SelectedObject != obj)
                SelectedObject = obj;
            else
                Refresh();
        }

        public void SetStatusText(string text)
        {
        }

        protected override void OnPropertyValueChanged(PropertyValueChangedEventArgs e)
        {
            base.OnPropertyValueChanged(e);
            designer.ObjectPropertyChanged(SelectedObject, e.ChangedItem.Label, e.OldValue, e.ChangedItem.Value);
        }
    }
}
