using System;

namespace DB.Moonphase
{
	public class Quarter
	{
		private DateTime _QuarterDate;

		private string _Name;

		public DateTime QuarterDate
		{
			get
			{
				return this._QuarterDate;
			}
			set
			{
				this._QuarterDate = value;
			}
		}

		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				this._Name = value;
			}
		}

		public Quarter(string Name, DateTime QuarterDate)
		{
			this._Name = Name;

			this._QuarterDate = QuarterDate;
		}
	}
}
