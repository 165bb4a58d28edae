namespace GARVAREN.VM.CommonEnums
{
	/// <summary>
	/// Implicit values: RequestPageState 0, SetPageForeground 1.
	/// </summary>
	public enum MonitorPageCmd
	{
		RequestPageState = 0,
		SetPageForeground,

		/// <summary>
		/// The window commands run 2 to 19, ending with SwitchAlertClientView. Adding one in this
		/// block shifts every later command up to 19.
		/// </summary>
		SwitchClientViewPage,
		SwitchCamLiveWindowClientView,
		SwitchCamHistoryWindowClientView,
		SwitchCamSinglePictureWindowClientView,
		SwitchCamGroupWindowsClientView,
		SwitchCamSeqWindowClientView,
		SwitchSiteplanWindowClientView,
		SwitchBrowserUrlWindowClientView,
		SwitchGoogleMapWindowClientView,
		SwitchUserMeasuresWindowClientView,
		SwitchGraphicsFileWindowClientView,
		SwitchVideoClipWindowClientView,

		ControlVideoClipWindowClientView,
		CopyWindowClientView,
		MoveWindowClientView,
		SwitchAlertHistoryWindowClientView,			//This command switch on each screen the next alert history windows, starting with the first window. 
		SwitchAlertSinglePictureWindowClientView,	//This command switch on each screen the next alert single picture windows, starting with the first window. 
		SwitchAlertClientView,						//This command switch on each screen the next alert view, starting with the alert history view. 
		/// <summary>
		/// Explicit 21 leaves 20 unassigned; the clear commands run 21 to 24.
		/// </summary>
		ClearClientViewPage = 21,
		ClearAllWindowsClientView,
		ClearWindowClientView,						//	C C client view no param slot No Client View slot opened windows;  activate next windows 
		ClearClientFlyOut,

		/// <summary>
		/// Fly-out switch commands run 31 to 40.
		/// </summary>
		SwitchCamLiveClientFlyOut = 31,				//	M M client FlyOut FlyOut DataID unused CamLive station STR:Fly-Out Windows – Camera live display 
		SwitchCamHistoryClientFlyOut,				//	M M client FlyOut FlyOut DataID unused CamHistory station STR:Fly-Out Windows – Camera history display 
		SwitchCamSinglePictureClientFlyOut,			//	M M client FlyOut FlyOut DataID unused CamPicture station STR:Fly-Out Windows – Camera single picture  
		SwitchCamSeqClientFlyOut,					//	M M client FlyOut FlyOut DataID unused CamSeq station STR:Fly-Out Windows – Camera sequence 
		SwitchSiteplanClientFlyOut,					//	M M client FlyOut FlyOut DataID unused Siteplan station STR:Fly-Out Windows – Siteplan 
		SwitchBrowserUrlClientFlyOut,				//	M M client FlyOut FlyOut DataID unused BrowserUrl station STR:Fly-Out Windows – Browser URL 
		SwitchGoogleMapClientFlyOut,				//	M M client FlyOut FlyOut DataID unused GoogleMap station STR:Fly-Out Windows – Google Maps 
		SwitchUserMeasuresClientFlyOut,				//	M M client FlyOut FlyOut DataID unused UserMeasure station STR:Fly-Out Windows – User measure 
		SwitchGraphicsFileClientFlyOut,				//	M M client FlyOut FlyOut DataID unused Graphics station STR:Fly-Out Windows – Graphic files 
		SwitchVideoClipClientFlyOut,				//	M M client FlyOut FlyOut DataID unused Video Clip STR:Fly-Out Windows – Video Clip 
		/// <summary>
		/// Clear fly-out commands run 51 to 60, each 20 above its switch counterpart, e.g.
		/// SwitchCamSeqClientFlyOut is 34 and ClearCamSeqClientFlyOut is 54.
		/// </summary>
		ClearCamLiveClientFlyOut = 51,				//	C C client FlyOut slot DataID unused CamLive   
		ClearCamHistoryClientFlyOut,				//	C C client FlyOut slot DataID unused CamHistory   
		ClearCamSinglePictureClientFlyOut,			//	C C client FlyOut slot DataID unused CamPicture   
		ClearCamSeqClientFlyOut,					//	C C client FlyOut slot DataID unused CamSeq   
		ClearSiteplanClientFlyOut,					//	C C client FlyOut slot DataID unused Siteplan   
		ClearBrowserUrlClientFlyOut,				//	C C client FlyOut slot DataID unused BrowserUrl   
		ClearGoogleMapClientFlyOut,					//	C C client FlyOut slot DataID unused GoogleMap   
		ClearUserMeasuresClientFlyOut,				//	C C client FlyOut slot DataID unused UserMeasure   
		ClearGraphicsFileClientFlyOut,				//	C C client FlyOut slot DataID unused Graphics   
		ClearVideoClipClientFlyOut					//	C  client FlyOut slot DataID unused Video Clip   
	}
}
