using System;

namespace PhylloTree
{
	/// <summary>
	/// The command that OptionsDialog sends through its Changed event: ActionCommand names it and
	/// the value fields carry what the control holds.
	/// </summary>
	public class EventObject : EventArgs
	{
		private string actionCommand;
		private float floatValue;
		private int intValue;
		private bool boolValue;
		private string stringValue;
		private object objectValue;

		public EventObject(string actionCommand)
		{
			this.actionCommand = actionCommand;
		}

		public string ActionCommand
		{
			get { return actionCommand;}
		}

		public float FloatValue
		{
			get { return floatValue;}
			set { floatValue = value;}
		}

		public int IntValue
		{
			get { return intValue;}
			set { intValue = value;}
		}

		public bool BoolValue
		{
			get { return boolValue;}
			set { boolValue = value;}
		}

		public string StringValue
		{
			get { return stringValue;}
			set { stringValue = value;}
		}

		public object ObjectValue
		{
			get { return objectValue;}
			set { objectValue = value;}
		}
	}
}
