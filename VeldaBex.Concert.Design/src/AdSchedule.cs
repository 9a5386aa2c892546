namespace VeldaBex.Concert.Design {
	/// <summary>
	/// Step size of schedule time slots.
	/// </summary>
	public enum ScheduleGranularity {
		FifteenMinutes,
		OneHour
	}

	public enum ScheduleStatus {
		Enabled,
		Disabled,
		/// <summary>
		/// Set when the schedule is neither wholly enabled nor wholly disabled.
		/// </summary>
		Customed,
		/// <summary>
		/// No schedule stored: the same as Enabled (runs all day).
		/// </summary>
		NotSet = Enabled
	}

	public delegate void CustomDateRangeEventHandler(object sender, CustomDateRangeEventArgs e);
}
