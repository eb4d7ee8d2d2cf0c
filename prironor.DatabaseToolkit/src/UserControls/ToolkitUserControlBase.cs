/*
 * Base for toolkit pages driven by ToolkitPageChanged messages. A control built with a tool type
 * registers for them. A message for another tool deactivates the control, while a matching one
 * stores the login data, initializes the control and then adopts the message's callbacks.
 * Activation sets RunButton as the accept button and announces the control; deactivation clears
 * the accept button.
 */
using System;
using System.Windows.Forms;

using prironor.DatabaseToolkit.Messages;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Mvvm.Messenging;


namespace prironor.DatabaseToolkit.UserControls
{
	#region ToolkitUserControl Class

	public class ToolkitUserControlBase : MtUserControlBase, IToolkitUserControl
	{
		#region Constructor(s)

		/// <summary>
		/// Registers for no messages, so a control built this way never reacts to page changes.
		/// </summary>
		public ToolkitUserControlBase()
		{
		}

		public ToolkitUserControlBase(ToolkitToolType toolType)
		{
			ToolType = toolType;

			// Subscribe to MainForm messages.
			Messenger.Default.Register<ToolkitPageChanged>(this, ProcessToolkitPageChanged);
		}

		#endregion

		#region Public Properties

		public ToolkitToolType ToolType { get; }

		#endregion

		#region Protected Properties

		protected LoginDto LoginData { get; set; }

		protected IToolkitViewModel SourceVm { get; set; }

		public IButtonControl RunButton { get; protected set; }

		#endregion

		#region Public Methods

		public virtual IToolkitViewModel GetToolViewModel()
		{
			// Subclasses must override this; the base always throws.
			throw new NotImplementedException("GetToolViewModel method should be overridden.");
		}

		public void ProcessToolkitPageChanged(ToolkitPageChanged msg)
		{
			if (msg.ToolType != ToolType)
			{
				SetActive(false);
				return;
			}

			LoginData = msg.LoginData;
			// Runs before the callbacks below are assigned, so during initialization they still
			// hold the previous message's values, or null the first time.
			Initialize();

			UpdateProgressBarAction = msg.UpdateProgressBarCallback;
			UpdateResultTextAction = msg.UpdateResultTextCallback;
		}

		#endregion

		#region Protected Methods

		protected override bool OnSetActive(bool isActive)
		{
			if (isActive)
			{
				SetAcceptButton(RunButton);

				// Send a message to the main form, which will update the RunOptions and Form menu.
				var uiMsg = new ToolkitUserControlActivatedMessage(this);
				Messenger.Default.Send(uiMsg);
			}
            else
				SetAcceptButton(null);

			// Returns the requested state unchanged.
			return isActive;
		}

		#endregion

		#region Properties

		public Action<int, string> UpdateProgressBarAction { get; set; }

		public Action<bool, string> UpdateResultTextAction { get; set; }

		#endregion
	}

	#endregion 
}
