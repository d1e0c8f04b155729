/*
 * Shows the user's weather story presets from a preset database in a grid sorted by name, with a
 * custom-painted column that draws each story's anchors as weather icons joined by arrows. Toolbar
 * buttons and double-click lead to EditPreset or DeletePreset. EditPreset edits a deep copy in a
 * modal dialog and upserts it only when the dialog returns OK; DeletePreset asks for confirmation
 * first. After each save or delete attempt that reaches the database without an exception,
 * ReloadPresets rebinds the grid and restores focus by id or by the previous row position.
 * UpdateButtons then enables actions for the focused row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using ThirdRails.Helpers;
using ThirdRailsCore.Data;
using BraneBex.Presets;

namespace ThirdRails.Forms
{
	/// <summary>
	/// Weather Preset Workshop: lists the user's Weather Story presets with buttons to
	/// create, edit, copy, and delete them. All editing happens in a
	/// <see cref="WeatherStoryEditDialogForm"/> dialog.
	/// </summary>
	public class WeatherPresetWorkshopForm : XtraForm
	{
		/// <summary>
		/// Stays null until the file-name constructor assigns it or the Database property first
		/// runs.
		/// </summary>
		private WeatherStoryPresetDB _database;

		private System.ComponentModel.IContainer components;
		private BarManager barManager1;
		private Bar bar1;
		private Bar bar3;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private GridControl gridControlPresets;
		private DevExpress.XtraGrid.Views.Grid.GridView gvPresets;
		private BarButtonItem btnNew;
		private BarButtonItem btnEdit;
		private BarButtonItem btnDelete;
		private BarButtonItem btnCopy;
		private BarStaticItem barTxtCount;
		private GridColumn gridColumn1;
		private GridColumn gridColumn2;
		private DevExpress.Utils.SvgImageCollection svgImageCollectionWeather;

		/// <summary>
		/// Opens the default file on first access; the file-name constructor sets _database after
		/// this() runs, so the lazy path is skipped there.
		/// </summary>
		private WeatherStoryPresetDB Database => _database ?? (_database = new WeatherStoryPresetDB(FileHelper.GetWeatherPresetDBFileName()));

		public WeatherPresetWorkshopForm()
		{
			InitializeComponent();

			// Columns come only from the designer and the Weather column below; the grid is
			// read-only because all changes go through the edit dialog.
			gvPresets.OptionsBehavior.AutoPopulateColumns = false;
			gvPresets.OptionsBehavior.Editable = false;
			gvPresets.OptionsBehavior.ReadOnly = true;
			gvPresets.OptionsCustomization.AllowGroup = false;
			// Gives room for the 24-pixel weather icons drawn by CustomDrawCell.
			gvPresets.RowHeight = 40;

			// The Weather column shows the story's weather profiles as a sequence of SVG icons,
			// scaled down to fit the cell width.
			GridColumn weatherColumn = gvPresets.Columns.AddVisible("Story", "Weather");
			weatherColumn.VisibleIndex = 2;
			weatherColumn.Width = 280;
			weatherColumn.OptionsColumn.FixedWidth = true;
			weatherColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			// Blanks the Weather column's text so that DefaultDraw paints only the cell background
			// under the icons.
			gvPresets.CustomColumnDisplayText += (sender, e) =>
			{
				if (ReferenceEquals(e.Column, weatherColumn))
				{
					e.DisplayText = string.Empty;
				}
			};
			gvPresets.CustomDrawCell += (sender, e) =>
			{
				if (!ReferenceEquals(e.Column, weatherColumn))
				{
					return;
				}

				e.DefaultDraw();
				IList<BraneBex.Model.WeatherAnchor> anchors = (gvPresets.GetRow(e.RowHandle) as WeatherStoryPreset)?.Story?.Anchors;
				if (anchors != null && anchors.Count > 0)
				{
					// Each anchor needs a 30px slot and each gap a 14px arrow; the scale fits that
					// into the cell width less 4px padding per side and never enlarges. Example:
					// 10 anchors need 300+126=426px, so a 280px cell gives 272/426≈0.64 and an
					// icon size of 15.
					float specScale = Math.Min(1.0f, (e.Bounds.Width - 8) / (float)(anchors.Count * 30 + (anchors.Count - 1) * 14));
					int iconSize = (int)(24 * specScale);
					// In a very narrow cell the icon size truncates to 0 and nothing is drawn, but
					// the cell is still marked handled.
					if (iconSize > 0)
					{
						float x = e.Bounds.Left + 4;
						using (Font arrowFont = new Font("Tahoma", 12 * specScale, FontStyle.Regular, GraphicsUnit.Pixel))
						using (Brush arrowBrush = new SolidBrush(ColorTranslator.FromHtml("#7890A6")))
						using (StringFormat arrowFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
						{
							int index = 0;
							foreach (BraneBex.Model.WeatherAnchor anchor in anchors)
							{
								// Every anchor except the first gets an arrow before it, drawn in
								// a 10*scale box inside its 14*scale gap.
								if (index++ > 0)
								{
									e.Graphics.DrawString("→", arrowFont, arrowBrush, new RectangleF(x + 2 * specScale, e.Bounds.Top, 10 * specScale, e.Bounds.Height), arrowFormat);
									x += 14 * specScale;
								}
								// The profile's numeric value indexes svgImageCollectionWeather,
								// so the icon order added in InitializeComponent must follow the
								// enum order. A null anchor maps to -1. When the index is out of
								// range, no icon is drawn but the slot is still reserved.
								int profileIndex = (int)(anchor?.WeatherProfile ?? (BraneBex.Model.WeatherProfileType)(-1));
								if (profileIndex >= 0 && profileIndex < svgImageCollectionWeather.Count)
								{
									// Centres the icon horizontally in its slot and vertically in
									// the cell.
									e.Cache.DrawSvgImage(svgImageCollectionWeather[profileIndex], new Rectangle((int)(x + (30 * specScale - iconSize) / 2f), e.Bounds.Top + (e.Bounds.Height - iconSize) / 2, iconSize, iconSize), null);
								}
								x += 30 * specScale;
							}
						}
					}
				}
				// Stops the grid from drawing the cell again over the icons.
				e.Handled = true;
			};

			btnNew.ItemClick += (sender, e) => EditPreset(null, copy: false);
			btnEdit.ItemClick += (sender, e) =>
			{
				if (SelectedPreset != null)
				{
					EditPreset(SelectedPreset, copy: false);
				}
			};
			gvPresets.DoubleClick += (sender, e) =>
			{
				if (!(e is MouseEventArgs mouse) || mouse.Button != MouseButtons.Left)
				{
					return;
				}

				DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = gvPresets.CalcHitInfo(mouse.Location);
				if (!hitInfo.InRow && !hitInfo.InRowCell)
				{
					return;
				}

				// The row is focused first so that SelectedPreset and the button state, which
				// FocusedRowChanged refreshes, refer to the clicked row.
				gvPresets.FocusedRowHandle = hitInfo.RowHandle;
				if (btnEdit.Enabled)
				{
					EditPreset(SelectedPreset, copy: false);
				}
			};
			btnCopy.ItemClick += (sender, e) =>
			{
				if (SelectedPreset != null)
				{
					EditPreset(SelectedPreset, copy: true);
				}
			};
			btnDelete.ItemClick += (sender, e) => DeletePreset();
			gvPresets.FocusedRowChanged += (sender, e) => UpdateButtons();
			// Loading waits for Load so that a database passed to the file-name constructor is
			// already in place.
			Load += (sender, e) => ReloadPresets();

			UpdateButtons();
		}

		/// <summary>
		/// Creates the Workshop on the given preset database file instead of the default one.
		/// </summary>
		public WeatherPresetWorkshopForm(string databaseFileName) : this()
		{
			_database = new WeatherStoryPresetDB(databaseFileName);
		}

		/// <summary>
		/// Null when no row is focused.
		/// </summary>
		private WeatherStoryPreset SelectedPreset => gvPresets.GetFocusedRow() as WeatherStoryPreset;

		private void UpdateButtons()
		{
			WeatherStoryPreset selected = SelectedPreset;
			// Only user presets with a non-blank Id can be deleted. Edit and Copy also need a
			// Story, matching the guard in EditPreset, since CopyPreset reads Story.
			bool userPreset = selected != null && selected.Source == WeatherStoryPresetSource.User && !string.IsNullOrWhiteSpace(selected.Id);
			btnDelete.Enabled = userPreset;
			btnEdit.Enabled = btnCopy.Enabled = userPreset && selected.Story != null;
		}

		private void ReloadPresets(string selectedId = null, int fallbackRow = 0)
		{
			try
			{
				List<WeatherStoryPreset> presets = Database.GetPresets()
					.Where(p => p.Source == WeatherStoryPresetSource.User)
					.OrderBy(p => p.Name, StringComparer.CurrentCultureIgnoreCase)
					.ToList();

				gridControlPresets.DataSource = presets;

				// When selectedId matches nothing, fallbackRow is clamped into range. Example:
				// deleting focused row 4 of 5 leaves 4 presets, so focus moves to row 3.
				int selectedIndex = presets.FindIndex(p => p.Id == selectedId);
				gvPresets.FocusedRowHandle = selectedIndex >= 0
					? gvPresets.GetRowHandle(selectedIndex)
					: presets.Count > 0 ? Math.Max(0, Math.Min(fallbackRow, presets.Count - 1)) : GridControl.InvalidRowHandle;

				gvPresets.ClearSelection();
				if (gvPresets.FocusedRowHandle >= 0)
				{
					gvPresets.SelectRow(gvPresets.FocusedRowHandle);
				}

				barTxtCount.Caption = presets.Count + (presets.Count == 1 ? " preset" : " presets");
			}
			catch (Exception ex)
			{
				// On a load failure the grid is emptied instead of showing stale rows.
				gridControlPresets.DataSource = null;
				barTxtCount.Caption = "Could not load presets";
				ShowError("load presets", ex);
			}
			// Runs on both paths so the buttons match whatever row is now focused.
			UpdateButtons();
		}

		private void EditPreset(WeatherStoryPreset source, bool copy)
		{
			if (source != null && (source.Source != WeatherStoryPresetSource.User || source.Story == null))
			{
				return;
			}

			// Captured before the dialog so the reload can fall back near the old position.
			int focusedRowHandle = gvPresets.FocusedRowHandle;

			try
			{
				// The dialog works on a deep copy, so cancelling leaves the listed preset
				// untouched; a new preset starts empty with User source.
				WeatherStoryPreset preset = source != null
					? CopyPreset(source)
					: new WeatherStoryPreset { Source = WeatherStoryPresetSource.User };

				using (WeatherStoryEditDialogForm editForm = new WeatherStoryEditDialogForm(preset.Story))
				{
					editForm.EnableWorkshopMode(copy ? preset.Name + " - Copy" : preset.Name, preset.Description);
					if (editForm.ShowDialog(this) != DialogResult.OK || editForm.WeatherStory == null)
					{
						return;
					}

					// New and copied presets get a fresh 32-hex-digit id; an edit keeps the source
					// id so Upsert replaces the stored entry.
					preset.Id = source == null || copy ? Guid.NewGuid().ToString("N") : source.Id;
					preset.Name = editForm.PresetName;
					preset.Description = editForm.PresetDescription;
					preset.Story = editForm.WeatherStory;
				}

				Database.Upsert(preset);
				ReloadPresets(preset.Id, focusedRowHandle);
			}
			catch (Exception ex)
			{
				ShowError("save preset", ex);
			}
		}

		private void DeletePreset()
		{
			WeatherStoryPreset selected = SelectedPreset;
			// Repeats the UpdateButtons rule because the button handler calls this without
			// checking.
			if (selected?.Source != WeatherStoryPresetSource.User || string.IsNullOrWhiteSpace(selected.Id))
			{
				return;
			}

			if (XtraMessageBox.Show(this, "Delete the selected preset '" + selected.Name + "'?", "Weather Preset Workshop", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}

			int focusedRowHandle = gvPresets.FocusedRowHandle;

			try
			{
				// A false result means the entry was already gone; a warning is shown and the list
				// still reloads to drop the stale row.
				if (!Database.DeletePreset(selected.Id))
				{
					XtraMessageBox.Show(this, "The preset could not be deleted because it no longer exists.", "Weather Preset Workshop", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				ReloadPresets(fallbackRow: focusedRowHandle);
			}
			catch (Exception ex)
			{
				ShowError("delete preset", ex);
			}
		}

		private void ShowError(string action, Exception error)
		{
			XtraMessageBox.Show(this, "Could not " + action + ": " + error.Message, "Weather Preset Workshop", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Builds a new preset, patterns, steps, story and anchors so edits never touch the source
		/// object. A null Patterns stays null, while Story must be non-null, which EditPreset
		/// checks before calling this.
		/// </summary>
		private static WeatherStoryPreset CopyPreset(WeatherStoryPreset preset)
		{
			return new WeatherStoryPreset
			{
				Id = preset.Id,
				Name = preset.Name,
				Description = preset.Description,
				Source = preset.Source,
				MinimumDuration = preset.MinimumDuration,
				Patterns = preset.Patterns?.Select(p => new WeatherStoryPresetPattern
				{
					FromDuration = p.FromDuration,
					Steps = p.Steps.Select(s => new WeatherStoryPresetStep
					{
						WeatherProfile = s.WeatherProfile,
						FogMode = s.FogMode,
					}).ToList(),
				}).ToList(),
				Story = new BraneBex.Model.WeatherStory
				{
					Season = preset.Story.Season,
					TriggerMode = preset.Story.TriggerMode,
					Anchors = preset.Story.Anchors.Select(a => new BraneBex.Model.WeatherAnchor
					{
						Sequence = a.Sequence,
						TriggerMode = a.TriggerMode,
						TriggerValue = a.TriggerValue,
						WeatherProfile = a.WeatherProfile,
						FogMode = a.FogMode,
						Latitude = a.Latitude,
						Longitude = a.Longitude,
					}).ToList(),
				},
			};
		}

		/// <summary>
		/// Disposes the designer-created components, including the bar manager and the SVG image
		/// collection.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the toolbar with New, Edit, Delete and Copy, the status bar with the preset
		/// count, and the grid with Name and Description columns; the Weather column is added in
		/// the constructor afterwards.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeatherPresetWorkshopForm));
			barManager1 = new BarManager(components);
			bar1 = new Bar();
			btnNew = new BarButtonItem();
			btnEdit = new BarButtonItem();
			btnDelete = new BarButtonItem();
			btnCopy = new BarButtonItem();
			bar3 = new Bar();
			barTxtCount = new BarStaticItem();
			barDockControlTop = new BarDockControl();
			barDockControlBottom = new BarDockControl();
			barDockControlLeft = new BarDockControl();
			barDockControlRight = new BarDockControl();
			gridControlPresets = new GridControl();
			gvPresets = new DevExpress.XtraGrid.Views.Grid.GridView();
			gridColumn1 = new GridColumn();
			gridColumn2 = new GridColumn();
			svgImageCollectionWeather = new DevExpress.Utils.SvgImageCollection(components);
			((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridControlPresets).BeginInit();
			((System.ComponentModel.ISupportInitialize)gvPresets).BeginInit();
			((System.ComponentModel.ISupportInitialize)svgImageCollectionWeather).BeginInit();
			SuspendLayout();
			// 
			// barManager1
			// 
			barManager1.Bars.AddRange(new Bar[] { bar1, bar3 });
			barManager1.DockControls.Add(barDockControlTop);
			barManager1.DockControls.Add(barDockControlBottom);
			barManager1.DockControls.Add(barDockControlLeft);
			barManager1.DockControls.Add(barDockControlRight);
			barManager1.Form = this;
			barManager1.Items.AddRange(new BarItem[] { btnNew, btnEdit, btnDelete, btnCopy, barTxtCount });
			barManager1.MaxItemId = 5;
			barManager1.StatusBar = bar3;
			// 
			// bar1
			// 
			bar1.BarName = "Tools";
			bar1.DockCol = 0;
			bar1.DockRow = 0;
			bar1.DockStyle = BarDockStyle.Top;
			bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(btnNew),
				new LinkPersistInfo(btnEdit),
				new LinkPersistInfo(btnDelete),
				new LinkPersistInfo(btnCopy, true)
			});
			bar1.Text = "Tools";
			// 
			// btnNew
			// 
			btnNew.Caption = "New";
			btnNew.Id = 0;
			btnNew.ImageOptions.SvgImage = (SvgImage)resources.GetObject("btnNew.ImageOptions.SvgImage");
			btnNew.Name = "btnNew";
			btnNew.PaintStyle = BarItemPaintStyle.CaptionGlyph;
			// 
			// btnEdit
			// 
			btnEdit.Caption = "Edit";
			btnEdit.Id = 1;
			btnEdit.ImageOptions.SvgImage = (SvgImage)resources.GetObject("btnEdit.ImageOptions.SvgImage");
			btnEdit.Name = "btnEdit";
			// 
			// btnDelete
			// 
			btnDelete.Caption = "Delete";
			btnDelete.Id = 2;
			btnDelete.ImageOptions.SvgImage = (SvgImage)resources.GetObject("btnDelete.ImageOptions.SvgImage");
			btnDelete.Name = "btnDelete";
			// 
			// btnCopy
			// 
			btnCopy.Caption = "Copy";
			btnCopy.Id = 3;
			btnCopy.ImageOptions.SvgImage = (SvgImage)resources.GetObject("btnCopy.ImageOptions.SvgImage");
			btnCopy.Name = "btnCopy";
			btnCopy.PaintStyle = BarItemPaintStyle.CaptionGlyph;
			// 
			// bar3
			// 
			bar3.BarName = "Status bar";
			bar3.CanDockStyle = BarCanDockStyle.Bottom;
			bar3.DockCol = 0;
			bar3.DockRow = 0;
			bar3.DockStyle = BarDockStyle.Bottom;
			bar3.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barTxtCount) });
			bar3.OptionsBar.AllowQuickCustomization = false;
			bar3.OptionsBar.DrawDragBorder = false;
			bar3.OptionsBar.UseWholeRow = true;
			bar3.Text = "Status bar";
			// 
			// barTxtCount
			// 
			barTxtCount.Caption = "0 presets";
			barTxtCount.Id = 4;
			barTxtCount.Name = "barTxtCount";
			// 
			// barDockControlTop
			// 
			barDockControlTop.CausesValidation = false;
			barDockControlTop.Dock = DockStyle.Top;
			barDockControlTop.Location = new Point(0, 0);
			barDockControlTop.Manager = barManager1;
			barDockControlTop.Size = new Size(800, 24);
			// 
			// barDockControlBottom
			// 
			barDockControlBottom.CausesValidation = false;
			barDockControlBottom.Dock = DockStyle.Bottom;
			barDockControlBottom.Location = new Point(0, 428);
			barDockControlBottom.Manager = barManager1;
			barDockControlBottom.Size = new Size(800, 22);
			// 
			// barDockControlLeft
			// 
			barDockControlLeft.CausesValidation = false;
			barDockControlLeft.Dock = DockStyle.Left;
			barDockControlLeft.Location = new Point(0, 24);
			barDockControlLeft.Manager = barManager1;
			barDockControlLeft.Size = new Size(0, 404);
			// 
			// barDockControlRight
			// 
			barDockControlRight.CausesValidation = false;
			barDockControlRight.Dock = DockStyle.Right;
			barDockControlRight.Location = new Point(800, 24);
			barDockControlRight.Manager = barManager1;
			barDockControlRight.Size = new Size(0, 404);
			// 
			// gridControlPresets
			// 
			gridControlPresets.Dock = DockStyle.Fill;
			gridControlPresets.Location = new Point(0, 24);
			gridControlPresets.MainView = gvPresets;
			gridControlPresets.MenuManager = barManager1;
			gridControlPresets.Name = "gridControlPresets";
			gridControlPresets.Size = new Size(800, 404);
			gridControlPresets.TabIndex = 4;
			gridControlPresets.ViewCollection.AddRange(new BaseView[] { gvPresets });
			// 
			// gvPresets
			// 
			gvPresets.Columns.AddRange(new GridColumn[] { gridColumn1, gridColumn2 });
			gvPresets.GridControl = gridControlPresets;
			gvPresets.Name = "gvPresets";
			gvPresets.OptionsView.ShowGroupPanel = false;
			// 
			// gridColumn1
			// 
			gridColumn1.Caption = "Name";
			gridColumn1.FieldName = "Name";
			gridColumn1.Name = "gridColumn1";
			gridColumn1.Visible = true;
			gridColumn1.VisibleIndex = 0;
			gridColumn1.Width = 227;
			// 
			// gridColumn2
			// 
			gridColumn2.Caption = "Description";
			gridColumn2.FieldName = "Description";
			gridColumn2.Name = "gridColumn2";
			gridColumn2.Visible = true;
			gridColumn2.VisibleIndex = 1;
			gridColumn2.Width = 458;
			// 
			// svgImageCollectionWeather
			// 
			svgImageCollectionWeather.Add("weather_sunny", "image://svgimages/icon builder/weather_sunny.svg");
			svgImageCollectionWeather.Add("weather_partlycloudyday", "image://svgimages/icon builder/weather_partlycloudyday.svg");
			svgImageCollectionWeather.Add("weather_cloudy", "image://svgimages/icon builder/weather_cloudy.svg");
			svgImageCollectionWeather.Add("weather_rainlight", "image://svgimages/icon builder/weather_rainlight.svg");
			svgImageCollectionWeather.Add("weather_rainheavy", "image://svgimages/icon builder/weather_rainheavy.svg");
			svgImageCollectionWeather.Add("weather_storm", "image://svgimages/icon builder/weather_storm.svg");
			svgImageCollectionWeather.Add("weather_snowfalllight", "image://svgimages/icon builder/weather_snowfalllight.svg");
			svgImageCollectionWeather.Add("weather_snowfallheavy", "image://svgimages/icon builder/weather_snowfallheavy.svg");
			// 
			// WeatherPresetWorkshopForm
			// 
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(800, 450);
			Controls.Add(gridControlPresets);
			Controls.Add(barDockControlLeft);
			Controls.Add(barDockControlRight);
			Controls.Add(barDockControlBottom);
			Controls.Add(barDockControlTop);
			IconOptions.Image = (Image)resources.GetObject("WeatherPresetWorkshopForm.IconOptions.Image");
			Name = "WeatherPresetWorkshopForm";
			Text = "Weather Preset Workshop";
			((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
			((System.ComponentModel.ISupportInitialize)gridControlPresets).EndInit();
			((System.ComponentModel.ISupportInitialize)gvPresets).EndInit();
			((System.ComponentModel.ISupportInitialize)svgImageCollectionWeather).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
