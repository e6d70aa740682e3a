using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;

namespace DB.Moonphase
{
	[CLSCompliant(true)]
	public class MoonDay
	{
		private DateTime _Day;

		private int _Visibility;

		private string _Age;

		private double _MoonNumber;

		private DB.Moonphase.Quarter _SmallestQuarter;

		private const double _MoonConstant = 29.53058868;

		public DateTime Day
		{
			get
			{
				return this._Day;
			}
			set
			{
				this._Day = value;

				this._MoonNumber = this.CalculateMonday();

				this._Age = this.CalculateAge();
			}
		}

		public double MoonNumber
		{
			get
			{
				return this._MoonNumber;
			}
		}

		public int Visibility
		{
			get
			{
				return this._Visibility;
			}
		}

		public string Age
		{
			get
			{
				return this._Age;
			}
		}

		public MoonDay(DateTime Day, DB.Moonphase.Quarter SmallestQuarter)
		{
			this._SmallestQuarter = SmallestQuarter;

			this._Day = Day;

			this._MoonNumber = this.CalculateMonday();

			this._Age = this.CalculateAge();

			this._Visibility = this.CalculateVisibility();
		}

		private double CalculateMonday()
		{
			double result = 0.0;
			if (Operators.CompareString(this._SmallestQuarter.Name.ToLower(), "new moon", false) == 0)
			{
				result = (double)DateAndTime.DateDiff(DateInterval.Second, this._SmallestQuarter.QuarterDate, this._Day, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);

				result = result / 60.0 / 60.0 / 24.0;
				if (result < 0.0)
				{
					result = this.GetSynodicPeriod(this._Day) + result;
				}
			}
			return result;
		}

		private double GetSynodicPeriod(DateTime datum)
		{
			double juliandate = this.GetJuliandate(datum);
			double centuries = (juliandate - 2451545.0) / 36525.0;
			return 29.53058868 + 2.1621E-07 * centuries - 3.64 * (1E-10 * Math.Pow(centuries, 2.0));
		}

		private double GetJuliandate(DateTime dt)
		{
			double century = Math.Floor((double)dt.Year / 100.0);
			double leapCenturies = Math.Floor(century / 4.0);
			double correction = 2.0 - century + leapCenturies;
			double day = (double)dt.Day;
			double yearDays = Math.Floor(365.25 * checked((double)(dt.Year + 4716)));
			double monthDays = Math.Floor(30.6001 * checked((double)(dt.Month + 1)));
			return correction + day + yearDays + monthDays - 1521.5;
		}

		private string CalculateAge()
		{
			double days = Conversion.Fix(this._MoonNumber);

			double hours = (this._MoonNumber - days) * 24.0;

			double minutes = (hours - Conversion.Fix(hours)) * 60.0;

			return Conversions.ToString(days) + "d " + Conversions.ToString(Conversion.Fix(hours)) + "u " + Conversions.ToString(Conversion.Fix(minutes)) + "m";
		}

		private int CalculateVisibility()
		{
			int result;
			if (this._MoonNumber > 14.76529434)
			{
				result = Convert.ToInt32((29.53058868 - this._MoonNumber) / 29.53058868 * 100.0 * 2.0);
			}
			else
			{
				result = Convert.ToInt32(this._MoonNumber / 29.53058868 * 100.0 * 2.0);
			}
			return result;
		}
	}
}
