// Stand-in for the Google Play Games plug-in (GooglePlayGames): a sign-in service is not rebuilt.
// This plain stand-in lets the game's code run: once activated it is the platform behind
// Social.localUser, and Authenticate answers through its callback. Not the plug-in.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration
	{
		public class Builder
		{
			public PlayGamesClientConfiguration Build () { return new PlayGamesClientConfiguration (); }
		}
	}
}

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		public static bool DebugLogEnabled;
		static PlayGamesPlatform instance;
		public static PlayGamesPlatform Instance { get { return instance ?? (instance = new PlayGamesPlatform ()); } }

		public static void InitializeInstance (BasicApi.PlayGamesClientConfiguration configuration) { instance = new PlayGamesPlatform (); }

		public static PlayGamesPlatform Activate ()
		{
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser { get { return this; } }
		public bool authenticated { get; private set; }

		public void Authenticate (Action<bool> callback)
		{
			authenticated = true;
			callback (true);
		}

		public void SignOut () { authenticated = false; }
	}
}
