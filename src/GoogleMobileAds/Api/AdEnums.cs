namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Screen edge a banner is placed at.
	/// </summary>
	public enum AdPosition
	{
		Top,
		Bottom
	}

	public enum Gender
	{
		/// <summary>
		/// Gender sent with an ad request.
		/// </summary>
		Unknown,
		Male,
		Female
	}
}
