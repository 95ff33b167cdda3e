/*
 * Holds advert display flags, backed by permanent storage. The menu ruby advert also gets a
 * 24-hour timer: clearing its flag stamps the current Unix-epoch second, and Morethen24Hours
 * measures from that stamp.
 */
using System;
using UnityEngine;

namespace Models.Adverts
{
	public class AdvertModel
	{
		[IoC.Inject] public IPermanentDataService permanentDataService{ private get; set;}
		
		/// <summary>
		/// One day in seconds: 86400.
		/// </summary>
		private const int HOURS_24 = 60 * 60 * 24;
		
		public VideoAdvertType videoType;
		
		public AdvertModel ()
		{
		}
		
		public bool displayAdverts
		{
			get
			{
				// On the Tencent platform both advert getters report false; the setters still
				// write to storage.
				if (BuildVersion.IsTencentPlatform())
				{
					// Always return false on Tencent
					return false;
				}
				
				return permanentDataService.displayAdverts;
			}
			set
			{
				permanentDataService.displayAdverts = value;
			}
		}
		
		public bool displayMenuRubyAdvert
		{
			get
			{
				if (BuildVersion.IsTencentPlatform())
				{
					return false;
				}
				
				return permanentDataService.displayMenuRubyAdvert;
			}
			set
			{
				// Only switching the flag off records the time; switching it on leaves the last
				// stamp unchanged.
				if (!value)
					lastTimeMenuRubyAdvertDisplayed = CurrentTime();
				
				permanentDataService.displayMenuRubyAdvert = value;
			}
		}
		
		public bool Morethen24Hours()
		{
			int elapsed = CurrentTime() - lastTimeMenuRubyAdvertDisplayed;
			
			// Strictly greater: exactly 86400 seconds elapsed still returns false.
			if (elapsed > HOURS_24)
				return true;
			
			return false;
		}
		
		private int lastTimeMenuRubyAdvertDisplayed
		{
			get
			{
				return permanentDataService.lastTimeMenuRubyAdvertDisplayed;
			}
			set
			{
				permanentDataService.lastTimeMenuRubyAdvertDisplayed = value;
			}
		}
		
		private int CurrentTime()
		{
			// Seconds from 1970-01-01 to the local clock, truncated to int.
			return (int)System.DateTime.Now.Subtract( new System.DateTime( 1970, 1, 1 ) ).TotalSeconds;  
		}
	}
}
