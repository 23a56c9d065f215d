/*
 * Turns a date into a coarse label relative to now: Today, Last Month, Older, Last Week, This
 * Month, Yesterday or a weekday name. FnGetDateWeek uses FnGetDateIntNameChange, which numbers
 * today's weekday from Monday 1 to Sunday 7, to find where the current week began.
 */
using System;

namespace i_Fetch
{
	public class ClassDisplayDate
	{
		public ClassDisplayDate()
		{
	
		}

		public string FnGetDateWeek(DateTime dt)
		{
			string strReturn="";
			int intChangePt=0;
			if(dt.ToShortDateString()==DateTime.Now.ToShortDateString())
			{
				strReturn="Today";
			}
			else if(dt.Month!=DateTime.Now.Month || dt.Year!=DateTime.Now.Year)
			{
				// A date in another month is Last Month only when adding one month lands in the
				// current month and year, as 31 January does when now is February.
				if(dt.AddMonths(1).Month==DateTime.Now.Month && dt.AddMonths(1).Year==DateTime.Now.Year)
				{
					strReturn="Last Month";
				}
				else
				{
					strReturn="Older";
				}

			}
			else
			{
				intChangePt=FnGetDateIntNameChange();
				// Worked example: on Wednesday the 20th, intChangePt is 3, intThisWeek is 10 and
				// intLastWeek is 17. Days 11–17 give Last Week, days 1–10 give This Month, day 19
				// gives Yesterday and day 18 gives Monday.
				int intThisWeek=(DateTime.Now.Day-(intChangePt+7));
				int intLastWeek=DateTime.Now.Day-intChangePt;

				if(intThisWeek<0)
				{
					if(dt.Day>intThisWeek && dt.Day<=intLastWeek)
					{
						strReturn="Last Week";
					}
					else if(dt.Day<=intThisWeek)
					{
						strReturn="This Month";
					}
					else if(dt.Day==DateTime.Now.Day-1)
					{
						strReturn="Yesterday";
					}
					else
					strReturn=dt.DayOfWeek.ToString();
				}
				else
				{
					if(dt.Day>intThisWeek && dt.Day<=intLastWeek)
					{
						strReturn="Last Week";
					}
					else if(dt.Day<=intThisWeek)
					{
						strReturn="This Month";
					}
					else if(dt.Day==DateTime.Now.Day-1)
					{
						strReturn="Yesterday";
					}
					else
						strReturn=dt.DayOfWeek.ToString();
				}

			}
			return strReturn;
		}

		public int FnGetDateIntNameChange()
		{
			int intPt=0;
				DateTime dt=DateTime.Now;
				switch(dt.DayOfWeek.ToString())
				{
					case "Sunday":
						intPt=7;
						break;
					case "Saturday":
						intPt=6;
						break;
					case "Friday":
						intPt=5;
						break;
					case "Thursday":
						intPt=4;
						break;
					case "Wednesday":
						intPt=3;
						break;
					case "Tuesday":
						intPt=2;
						break;
					case "Monday":
						intPt=1;
						break;					
				}

			return intPt;	
		}


	}
}
