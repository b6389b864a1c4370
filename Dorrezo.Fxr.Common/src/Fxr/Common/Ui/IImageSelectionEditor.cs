using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Fxr.Common.Ui
{
	/// <summary>
	/// A Form, which can be used to display images.
	/// </summary>
	public interface IImageSelectionEditor: IEditorView
	{

		/// <summary>
		/// Contains all containers and images for the treeviewer.
		/// </summary>
		IList Tree
		{
			get;
			set;
		}

		/// <summary>
		/// Image container that was selected, if the dialog was confirmed. Initial
		/// this property contains null.
		/// </summary>
		TreeNode SelectedTreeNode
		{
			// Per its summary, null until the dialog is confirmed.
			get;
			set;
		}

		/// <summary>
		/// Has editor window open.
		/// </summary>
		bool IsActive
		{
			get;
		}

		/// <summary>
		/// Title of the views caption.
		/// Defaultvalue is <see cref="String.Empty" />.
		/// </summary>
		string Title
		{
			get;
			set;
		}

		/// <summary>
		/// The size of the preview image of the treckegd image.
		/// </summary>
		Size Size
		{
			get;
			set;
		}

		/// <summary>
		/// Contained IImageSelectionEditorPResenter-Type of the View
		/// </summary>
		IImageSelectionEditorPresenter Presenter
		{
			get;
			set;
		}
		
		
		/// <summary>
		/// Indicates if any image is selected.
		/// </summary>
		bool HasSelectedImage
		{
			get;
		}

		/// <summary>
		/// Selceted image of the view
		/// </summary>
		/// <value>
		/// Image, if no Image is selected it returns 
		/// <see langword="null" />.
		/// </value>
		Image SelectedImage
		{
			// Per its summary, null when no image is selected; check HasSelectedImage first.
			get;
			set;

		}

		/// <summary>
		/// Last selected path of the view.
		/// </summary>
		string LastSelectedPath
		{
			get;
		}

		/// <summary>
		/// Gets / Sets the visibility of the "Clear"-Button of the View.
		/// </summary>
		bool CanClearSelectedImage
		{
			get;
			// Controls whether the view's Clear button is visible.
			set;

		}

		/// <summary>
		/// File size of the selected image.
		/// </summary>
		string SelectedImageFilesize
		{
			get;
			set;
		}

		/// <summary>
		/// Size of the selected image
		/// </summary>
		Size SelectedImageSize
		{
			get;
			set;
		}


		/// <summary>
		/// Size of the preview image
		/// </summary>
		Size ImagePreviewSize
		{
			get;
		}


		/// <summary>
		/// Writes an Message to a TextBox which is usally used to show errormessages.
		/// </summary>
		void ShowError(string message);

	}


	/// <summary>
	/// Common Interface of ImageSelectionEditorPresenter-Classes.
	/// The member of this class is used to support the use of a
	/// Model View Presenter pattern.
	/// </summary>
	public interface IImageSelectionEditorPresenter : IImageSelectionEditor
	{
		/// <summary>
		/// Get/Set the treeviewer select a treenode.
		/// </summary>
		bool IsInitializing
		{
			get;
			// Read by a presenter to tell tree selection changes made while setting up from those
			// made by the user.
			set;
		}

		/// <summary>
		/// Selects a treenode.
		/// </summary>
		void SelectNode(TreeNode node);

		/// <summary>
		/// Expands a treenode
		/// </summary>
		void ExpandNode(TreeNode node);

		/// <summary>
		/// Collpases s treenode.
		/// </summary>
		void CollapseNode(TreeNode node);

		/// <summary>
		/// Clears the selection of images.
		/// </summary>
		void ClearSelectedImage(TreeNode selectedTreeNode);

		/// <summary>
		/// Closes the (editor) window.
		/// </summary>
		void Close();
	}
}
