// Stand-in for the DevExpress grid (DevExpress.XtraGrid), built on DataGridView: the control shows
// the rows, its view holds the columns and the view options the plug-in sets.
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView
    {
        private GridView mainView;

        public GridControl()
        {
            AllowUserToAddRows = false;
            ReadOnly = true;
            CellContentClick += GridControl_CellContentClick;
        }

        public GridView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                mainView.GridControl = this;
                // ShowIndicator is read only here, when the view is assigned, and the other view
                // options are kept but never applied, unlike DevExpress, where each option changes
                // the view at once.
                RowHeadersVisible = mainView.OptionsView.ShowIndicator;
            }
        }

        /// <summary>
        /// Reads the bound list again.
        /// </summary>
        public void RefreshDataSource()
        {
            object data = DataSource;
            DataSource = null;
            DataSource = data;
        }

        private void GridControl_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || mainView == null) return;
            GridColumn column = mainView.Columns[Columns[e.ColumnIndex].Name];
            RepositoryItemButtonEdit edit = column == null ? null : column.ColumnEdit as RepositoryItemButtonEdit;
            if (edit != null && edit.Buttons.Count > 0)
                edit.RaiseButtonClick(this, edit.Buttons[0]);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        private RepositoryItem columnEdit;

        public GridColumn(DataGridViewColumn column)
        {
            Column = column;
        }

        internal DataGridViewColumn Column { get; private set; }

        public string FieldName
        {
            get { return Column.Name; }
        }

        /// <summary>
        /// A button edit puts the caption of its first button into every cell of a button column.
        /// </summary>
        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set
            {
                columnEdit = value;
                RepositoryItemButtonEdit edit = value as RepositoryItemButtonEdit;
                DataGridViewButtonColumn buttons = Column as DataGridViewButtonColumn;
                if (edit != null && buttons != null && edit.Buttons.Count > 0)
                {
                    buttons.Text = edit.Buttons[0].Caption;
                    buttons.UseColumnTextForButtonValue = true;
                }
            }
        }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        public GridColumn this[string fieldName]
        {
            get { return Find(c => c.FieldName == fieldName); }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; internal set; }
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public void BestFitColumns()
        {
            if (GridControl != null)
                GridControl.AutoResizeColumns();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class GridOptionsView
    {
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
    }
}
