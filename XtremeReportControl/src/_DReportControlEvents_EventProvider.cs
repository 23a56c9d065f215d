/*
 * Lets managed code attach and detach handlers for the report control's COM events through the
 * control's connection point, and declares a COM-visible sink type for the field chooser's events.
 * Each add_ method locks the provider, fetches the connection point through Init when there is
 * none yet, creates a fresh sink helper, advises it, and keeps it with its cookie in one list
 * shared by all events. Each remove_ method walks that list for the first helper whose slot for
 * that event holds an equal delegate, removes it and unadvises it with its stored cookie. When the
 * removed helper was the last one, it releases the connection point so that the next add starts
 * over with Init. The constructor must be given an object that implements
 * UCOMIConnectionPointContainer before any add runs.
 */
namespace XtremeReportControl
{
    using System.Runtime.InteropServices;
    using System;
    using System.Collections;
    
    internal sealed partial class _DReportControlEvents_EventProvider: _DReportControlEvents_Event, IDisposable
	{
        /// <summary>
        /// Set once by the constructor and never changed; Init asks it for the connection point, so
        /// it must be non-null before the first add.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds every advised sink helper for all events together, in the order they were added;
        /// each helper carries the one delegate its add method assigned plus its cookie. Init
        /// creates it, and the last successful remove sets it back to null.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add and again after the last helper is removed; the add methods use
        /// that null as the signal to run Init.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
		
		/// <summary>
		/// Looks up the connection point for the event interface and starts an empty helper list.
		/// It is called only from an add method, inside the lock, while m_ConnectionPoint is null.
		/// </summary>
		private void Init()
		{
            System.Runtime.InteropServices.UCOMIConnectionPoint tmpConnectionPoint = null;
            // Interface ID of the event interface; FindConnectionPoint is asked for the connection
            // point matching it, and the lookup fails if the container has none for this ID.
            Guid tmpIID = new Guid(new byte[] { 0x17, 0xfc, 0x05, 0x09, 0x31, 0xf6, 0x08, 0x46, 0xa4, 0xe7, 0xef, 0x00, 0xa9, 0x64, 0x8b, 0x53 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
			// Starts a new, empty list; when this runs after a release, the earlier list was
			// already set to null by the remove that emptied it.
			m_aEventSinkHelpers = new ArrayList();
		}
		
		/// <summary>
		/// Subscribes a MeasureRow handler. Every call creates and advises its own helper, so
		/// adding the same handler twice registers two helpers, and two removes are needed to
		/// detach both.
		/// </summary>
		public void add_MeasureRow(_DReportControlEvents_MeasureRowEventHandler handler)
		{
			// Locks on the provider itself so that adds and removes on different threads cannot
			// interleave their changes to the connection point and the list; the finally block
			// releases the lock even if Init or Advise throws.
			System.Threading.Monitor.Enter(this);
			try
			{
				// True on the first subscription, and on the first one after the last helper was
				// removed.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DReportControlEvents_SinkHelper tmpSinkHelper = new _DReportControlEvents_SinkHelper();
				int pdwCookie;
				// Advise registers the helper with the control and returns the cookie that
				// Unadvise needs later; if it throws, nothing below runs and the list is
				// unchanged.
				m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
				tmpSinkHelper.m_dwCookie = pdwCookie;
				// The delegate is stored only after Advise succeeds, and the helper joins the list
				// only once it has both its cookie and its delegate.
				tmpSinkHelper.m_MeasureRowDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Unsubscribes the first helper whose MeasureRow delegate equals handler; two delegates
		/// are equal when they have the same target and method. Helpers added for other events
		/// leave this slot null and are skipped, and a handler with no match changes nothing.
		/// </summary>
		public void remove_MeasureRow(_DReportControlEvents_MeasureRowEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// The count is read before any removal; the loop stops at break right after
				// RemoveAt, so the shifted indexes are never read.
				int tmpCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
				{
					_DReportControlEvents_SinkHelper tmpSinkHelper = (_DReportControlEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
					if (tmpSinkHelper.m_MeasureRowDelegate != null && tmpSinkHelper.m_MeasureRowDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(tmpIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						// tmpCount is the count before RemoveAt, so 1 means the list is now empty.
						// Example: one helper left gives count 1 and the connection point is
						// released; helpers for MeasureRow and DrawItem give count 2 and it is
						// kept.
						if (tmpCount == 1)
						{
							// Drops the runtime's reference to the COM connection point; setting
							// both fields to null afterward is what makes the next add run Init.
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes a DrawItem handler; the helper is advised, given its cookie and delegate, and
		/// then appended, which is the state remove_DrawItem expects to find.
		/// </summary>
		public void add_DrawItem(_DReportControlEvents_DrawItemEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DReportControlEvents_SinkHelper tmpSinkHelper = new _DReportControlEvents_SinkHelper();
				int pdwCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
				tmpSinkHelper.m_dwCookie = pdwCookie;
				tmpSinkHelper.m_DrawItemDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Searches only the DrawItem slot, so a delegate that was registered through a different
		/// add method is not found here even if it is the same delegate.
		/// </summary>
		public void remove_DrawItem(_DReportControlEvents_DrawItemEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
				{
					_DReportControlEvents_SinkHelper tmpSinkHelper = (_DReportControlEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
					if (tmpSinkHelper.m_DrawItemDelegate != null && tmpSinkHelper.m_DrawItemDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(tmpIndex);
						// Unadvise uses the cookie saved at add time and runs after RemoveAt, so
						// if it throws, the helper has already left the list, and the finally
						// block still releases the lock.
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (tmpCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes a MouseUp handler; the shared list grows by one on every add for any event,
		/// so one MouseUp and one MouseDown subscription give a count of 2.
		/// </summary>
		public void add_MouseUp(_DReportControlEvents_MouseUpEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DReportControlEvents_SinkHelper tmpSinkHelper = new _DReportControlEvents_SinkHelper();
				int pdwCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
				tmpSinkHelper.m_dwCookie = pdwCookie;
				tmpSinkHelper.m_MouseUpDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes at most one MouseUp subscription per call, because the loop breaks after the
		/// first match.
		/// </summary>
		public void remove_MouseUp(_DReportControlEvents_MouseUpEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
				{
					_DReportControlEvents_SinkHelper tmpSinkHelper = (_DReportControlEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
					if (tmpSinkHelper.m_MouseUpDelegate != null && tmpSinkHelper.m_MouseUpDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(tmpIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (tmpCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes a MouseDown handler; if Init throws because the lookup fails,
		/// m_ConnectionPoint stays null and the next add tries Init again.
		/// </summary>
		public void add_MouseDown(_DReportControlEvents_MouseDownEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DReportControlEvents_SinkHelper tmpSinkHelper = new _DReportControlEvents_SinkHelper();
				int pdwCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
				tmpSinkHelper.m_dwCookie = pdwCookie;
				tmpSinkHelper.m_MouseDownDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes a MouseDown subscription; the search runs from index 0 upward, so among
		/// duplicate registrations of one handler the earliest added is removed first.
		/// </summary>
		public void remove_MouseDown(_DReportControlEvents_MouseDownEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
				{
					_DReportControlEvents_SinkHelper tmpSinkHelper = (_DReportControlEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
					if (tmpSinkHelper.m_MouseDownDelegate != null && tmpSinkHelper.m_MouseDownDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(tmpIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (tmpCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes a MouseMove handler; each call costs one Advise on the control, because
		/// helpers are never shared between handlers.
		/// </summary>
		public void add_MouseMove(_DReportControlEvents_MouseMoveEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DReportControlEvents_SinkHelper tmpSinkHelper = new _DReportControlEvents_SinkHelper();
				int pdwCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
				tmpSinkHelper.m_dwCookie = pdwCookie;
				tmpSinkHelper.m_MouseMoveDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes a MouseMove subscription. Example: with helpers [KeyUp, MouseMove], tmpCount is
		/// 2, the match at index 1 is removed and unadvised, and the connection point stays because
		/// the KeyUp helper is still advised.
		/// </summary>
		public void remove_MouseMove(_DReportControlEvents_MouseMoveEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
				{
					_DReportControlEvents_SinkHelper tmpSinkHelper = (_DReportControlEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
					if (tmpSinkHelper.m_MouseMoveDelegate != null && tmpSinkHelper.m_MouseMoveDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(tmpIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (tmpCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes an InplaceButtonDown handler under the same lock that guards every other add
		/// and remove.
		/// </summary>
		public void add_InplaceButtonDown(_DReportControlEvents_InplaceButtonDownEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DReportControlEvents_SinkHelper tmpSinkHelper = new _DReportControlEvents_SinkHelper();
				int pdwCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
				tmpSinkHelper.m_dwCookie = pdwCookie;
				tmpSinkHelper.m_InplaceButtonDownDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes an InplaceButtonDown subscription; passing null never matches, because a
		/// non-null delegate's Equals with null returns false.
		/// </summary>
		public void remove_InplaceButtonDown(_DReportControlEvents_InplaceButtonDownEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
				{
					_DReportControlEvents_SinkHelper tmpSinkHelper = (_DReportControlEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
					if (tmpSinkHelper.m_InplaceButtonDownDelegate != null && tmpSinkHelper.m_InplaceButtonDownDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(tmpIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (tmpCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes a ValueChanged handler; the helper's cookie is what later identifies this
		/// registration to the control.
		/// </summary>
		public void add_ValueChanged(_DReportControlEvents_ValueChangedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DReportControlEvents_SinkHelper tmpSinkHelper = new _DReportControlEvents_SinkHelper();
				int pdwCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
				tmpSinkHelper.m_dwCookie = pdwCookie;
				tmpSinkHelper.m_ValueChangedDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes a ValueChanged subscription; if it empties the list, the connection point is
		/// released here, and a later add for any event starts again from Init.
		/// </summary>
		public void remove_ValueChanged(_DReportControlEvents_ValueChangedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
				{
					_DReportControlEvents_SinkHelper tmpSinkHelper = (_DReportControlEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
					if (tmpSinkHelper.m_ValueChangedDelegate != null && tmpSinkHelper.m_ValueChangedDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(tmpIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (tmpCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes a SortOrderChanged handler with its own newly advised helper.
		/// </summary>
		public void add_SortOrderChanged(_DReportControlEvents_SortOrderChangedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DReportControlEvents_SinkHelper tmpSinkHelper = new _DReportControlEvents_SinkHelper();
				int pdwCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
				tmpSinkHelper.m_dwCookie = pdwCookie;
				tmpSinkHelper.m_SortOrderChangedDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes the first SortOrderChanged helper holding an equal delegate and unadvises its
		/// cookie; helpers for other events are left in place.
		/// </summary>
		public void remove_SortOrderChanged(_DReportControlEvents_SortOrderChangedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
				{
					_DReportControlEvents_SinkHelper tmpSinkHelper = (_DReportControlEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
					if (tmpSinkHelper.m_SortOrderChangedDelegate != null && tmpSinkHelper.m_SortOrderChangedDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(tmpIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (tmpCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes a ColumnOrderChanged handler; a failing Advise leaves the list as it was, so
		/// no unadvised helper is ever stored.
		/// </summary>
		public void add_ColumnOrderChanged(_DReportControlEvents_ColumnOrderChangedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DReportControlEvents_SinkHelper tmpSinkHelper = new _DReportControlEvents_SinkHelper();
				int pdwCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
				tmpSinkHelper.m_dwCookie = pdwCookie;
				tmpSinkHelper.m_ColumnOrderChangedDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes a ColumnOrderChanged subscription; example: with three helpers and the match at
		/// index 0, tmpCount is 3, so the connection point and list stay, now holding two helpers.
		/// </summary>
		public void remove_ColumnOrderChanged(_DReportControlEvents_ColumnOrderChangedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
				{
					_DReportControlEvents_SinkHelper tmpSinkHelper = (_DReportControlEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
					if (tmpSinkHelper.m_ColumnOrderChangedDelegate != null && tmpSinkHelper.m_ColumnOrderChangedDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(tmpIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (tmpCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes a BeforeDrawRow handler through the same lazy Init path as the others.
		/// </summary>
		public void add_BeforeDrawRow(_DReportControlEvents_BeforeDrawRowEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DReportControlEvents_SinkHelper tmpSinkHelper = new _DReportControlEvents_SinkHelper();
				int pdwCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
				tmpSinkHelper.m_dwCookie = pdwCookie;
				tmpSinkHelper.m_BeforeDrawRowDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes a BeforeDrawRow subscription; only the BeforeDrawRow slot of each helper is
		/// compared.
		/// </summary>
		public void remove_BeforeDrawRow(_DReportControlEvents_BeforeDrawRowEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
				{
					_DReportControlEvents_SinkHelper tmpSinkHelper = (_DReportControlEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
					if (tmpSinkHelper.m_BeforeDrawRowDelegate != null && tmpSinkHelper.m_BeforeDrawRowDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(tmpIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (tmpCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes an ItemCheck handler; its helper shares the list with helpers for all other
		/// events.
		/// </summary>
		public void add_ItemCheck(_DReportControlEvents_ItemCheckEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DReportControlEvents_SinkHelper tmpSinkHelper = new _DReportControlEvents_SinkHelper();
				int pdwCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
				tmpSinkHelper.m_dwCookie = pdwCookie;
				tmpSinkHelper.m_ItemCheckDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes an ItemCheck subscription; the connection point is released only if this was the
		/// only helper of any event.
		/// </summary>
		public void remove_ItemCheck(_DReportControlEvents_ItemCheckEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
				{
					_DReportControlEvents_SinkHelper tmpSinkHelper = (_DReportControlEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
					if (tmpSinkHelper.m_ItemCheckDelegate != null && tmpSinkHelper.m_ItemCheckDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(tmpIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (tmpCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes a KeyUp handler, creating the connection point on demand.
		/// </summary>
		public void add_KeyUp(_DReportControlEvents_KeyUpEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DReportControlEvents_SinkHelper tmpSinkHelper = new _DReportControlEvents_SinkHelper();
				int pdwCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
				tmpSinkHelper.m_dwCookie = pdwCookie;
				tmpSinkHelper.m_KeyUpDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes a KeyUp subscription, unadvising the matching helper by the cookie it received
		/// at add time.
		/// </summary>
		public void remove_KeyUp(_DReportControlEvents_KeyUpEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
				{
					_DReportControlEvents_SinkHelper tmpSinkHelper = (_DReportControlEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
					if (tmpSinkHelper.m_KeyUpDelegate != null && tmpSinkHelper.m_KeyUpDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(tmpIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (tmpCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes a KeyDown handler with a newly advised helper and stores its cookie for
		/// removal.
		/// </summary>
		public void add_KeyDown(_DReportControlEvents_KeyDownEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DReportControlEvents_SinkHelper tmpSinkHelper = new _DReportControlEvents_SinkHelper();
				int pdwCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
				tmpSinkHelper.m_dwCookie = pdwCookie;
				tmpSinkHelper.m_KeyDownDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes a KeyDown subscription; duplicates of the same handler need one call each.
		/// </summary>
		public void remove_KeyDown(_DReportControlEvents_KeyDownEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
				{
					_DReportControlEvents_SinkHelper tmpSinkHelper = (_DReportControlEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
					if (tmpSinkHelper.m_KeyDownDelegate != null && tmpSinkHelper.m_KeyDownDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(tmpIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (tmpCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes a SelectionChanged handler; the lock is held across Init, Advise and the list
		/// insert, so they happen as one step with respect to other adds and removes.
		/// </summary>
		public void add_SelectionChanged(_DReportControlEvents_SelectionChangedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DReportControlEvents_SinkHelper tmpSinkHelper = new _DReportControlEvents_SinkHelper();
				int pdwCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
				tmpSinkHelper.m_dwCookie = pdwCookie;
				tmpSinkHelper.m_SelectionChangedDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes a SelectionChanged subscription; a handler that was never added leaves the list
		/// and connection point untouched.
		/// </summary>
		public void remove_SelectionChanged(_DReportControlEvents_SelectionChangedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
				{
					_DReportControlEvents_SinkHelper tmpSinkHelper = (_DReportControlEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
					if (tmpSinkHelper.m_SelectionChangedDelegate != null && tmpSinkHelper.m_SelectionChangedDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(tmpIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (tmpCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes a RowDblClick handler with its own advised helper.
		/// </summary>
		public void add_RowDblClick(_DReportControlEvents_RowDblClickEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DReportControlEvents_SinkHelper tmpSinkHelper = new _DReportControlEvents_SinkHelper();
				int pdwCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
				tmpSinkHelper.m_dwCookie = pdwCookie;
				tmpSinkHelper.m_RowDblClickDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes a RowDblClick subscription; the comparison uses delegate equality, not reference
		/// identity, so an equivalent delegate built again from the same target and method also
		/// matches.
		/// </summary>
		public void remove_RowDblClick(_DReportControlEvents_RowDblClickEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
				{
					_DReportControlEvents_SinkHelper tmpSinkHelper = (_DReportControlEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
					if (tmpSinkHelper.m_RowDblClickDelegate != null && tmpSinkHelper.m_RowDblClickDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(tmpIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (tmpCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes a RowRClick handler, fetching the connection point first if none is held.
		/// </summary>
		public void add_RowRClick(_DReportControlEvents_RowRClickEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DReportControlEvents_SinkHelper tmpSinkHelper = new _DReportControlEvents_SinkHelper();
				int pdwCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
				tmpSinkHelper.m_dwCookie = pdwCookie;
				tmpSinkHelper.m_RowRClickDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes a RowRClick subscription and, if that empties the list, releases the connection
		/// point.
		/// </summary>
		public void remove_RowRClick(_DReportControlEvents_RowRClickEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
				{
					_DReportControlEvents_SinkHelper tmpSinkHelper = (_DReportControlEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
					if (tmpSinkHelper.m_RowRClickDelegate != null && tmpSinkHelper.m_RowRClickDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(tmpIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (tmpCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes a ColumnClick handler; like every add, it appends one advised helper to the
		/// shared list.
		/// </summary>
		public void add_ColumnClick(_DReportControlEvents_ColumnClickEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_DReportControlEvents_SinkHelper tmpSinkHelper = new _DReportControlEvents_SinkHelper();
				int pdwCookie;
				m_ConnectionPoint.Advise(tmpSinkHelper, out pdwCookie);
				tmpSinkHelper.m_dwCookie = pdwCookie;
				tmpSinkHelper.m_ColumnClickDelegate = handler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removes a ColumnClick subscription; after release, both fields are null until the next
		/// add runs Init again.
		/// </summary>
		public void remove_ColumnClick(_DReportControlEvents_ColumnClickEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				int tmpCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
				{
					_DReportControlEvents_SinkHelper tmpSinkHelper = (_DReportControlEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
					if (tmpSinkHelper.m_ColumnClickDelegate != null && tmpSinkHelper.m_ColumnClickDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(tmpIndex);
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
						if (tmpCount == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
        /// <summary>
        /// Initializes a new instance of the _DReportControlEvents_EventProvider class.
        /// </summary>
        /// <param name="ContainerControl">Container Control.</param>
        public _DReportControlEvents_EventProvider(object ContainerControl)
        {
            // Keeps the control as a connection point container; the cast throws
            // InvalidCastException if the object does not implement that interface. Nothing is
            // advised until the first add.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)ContainerControl;
        }
		/// <summary>
		/// Calls GC.SuppressFinalize so that the runtime does not run Finalize.
		/// </summary>
		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}
	}
    
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated for COM, so COM clients see
    /// only the interfaces the class implements, here _DFieldChooserEvents.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]	
    public sealed class _DFieldChooserEvents_SinkHelper: _DFieldChooserEvents
	{
        /// <summary>
        /// Initializes a new instance of the _DFieldChooserEvents_SinkHelper class.
        /// </summary>
        internal _DFieldChooserEvents_SinkHelper()
        {
            // Starts the cookie at 0; the field is public so that code which advises this helper
            // can store the cookie it gets back, as the add methods above do for their helpers.
            m_dwCookie = 0;
        }
        /// <summary>
        /// Gets or sets dwCookie.
        /// </summary>
        public int m_dwCookie;
	}
}
