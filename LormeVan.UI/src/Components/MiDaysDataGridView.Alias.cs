// MiDaysDataGridView is the earlier name of TeltaRexDataGridView (FGoodsEdit.cs still declares its grids with it).
global using MiDaysDataGridView = LormeVan.UI.Components.TeltaRexDataGridView;
