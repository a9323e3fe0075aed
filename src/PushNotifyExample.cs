using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class PushNotifyExample : MonoBehaviour
{
	private bool tokenSent = false;

	private string os_version;

	private string deviceidentifier;

	private string language="";

	private string devicename="";

	private string stringtoSent;

	// Use this for initialization
	IEnumerator Start () {

		///////////////////Get OS
		
		deviceidentifier = SystemInfo.deviceUniqueIdentifier.ToString ();

		os_version = SystemInfo.operatingSystem.ToString ();
		// Takes six characters from index 10 of the OS string; throws if the string is shorter
		// than 16 characters.
		os_version = os_version.Substring (10, 6);

		///////////////////Get Language

		language = returnlanguage ();

		///////////////////Get Device Name

		devicename = returnDeviceGeneration (SystemInfo.deviceModel);

		///// Call URl
		
		stringtoSent = "http://global.example/TwistedMachine3D/enterDetailsAndroid.php?app=1.0&dev=" + Uri.EscapeDataString(SystemInfo.deviceModel)
			+ "&os=" + Uri.EscapeDataString(os_version.Trim()) + "&reg=YOUR_REGISTRATION_KEY"+ "&imi=" +deviceidentifier+"&manf="+Uri.EscapeDataString(devicename)+"&sdk=8"+"&lan="+language+"&gid=61";


		// The request is sent once; tokenSent is never set and the response is not read.
		WWW www = new WWW (stringtoSent); 
		
		
		// wait until the download is done
		yield return www;

	}

	private string returnDeviceGeneration(string model)
	{
		//Samsung Galaxy S6
		string s = System.String.Empty;
		// Keeps only the text before the first space, so "Samsung Galaxy S6" gives "Samsung"; a
		// model with no space is returned whole.
		char[] ss = model.Trim().ToCharArray();
		
		
		for (int i=0; i<ss.Length; i++)
		{

			if(ss[i] == ' '){	

				break;

			}else
			{
				s+=ss[i];
			}
		}

		return s;

	}

	/// <summary>
	/// Maps Unity's SystemLanguage name to a short code; any language not listed returns an empty
	/// string.
	/// </summary>
	private string returnlanguage(){

		  
		string str;

		str = Application.systemLanguage.ToString ();

		string value1="";

		switch (str) 
		{
			
			case "Afrikaans":

					value1="af";
					break;

			case "Arabic":

					value1="ar";
					break;

			case "Basque":

					value1="eu";
					break;

			case "Belarusian":

					value1="be";
					break;

			case "Bulgarian":

					value1="bg";
					break;

			case "Catalan":

					value1="ca";
					break;

			case "Chinese":

					value1="zh";
					break;

			case "Czech":

					value1="cs";
					break;

			case "Danish":

					value1="da";
					break;

		    case "Dutch":

					value1="nl";
					break;

			case "English":

					value1="en";
					break;

			case "Estonian":

					value1="et";
					break;

			case "Faroese":

					value1="fo";
					break;

			case "Finnish":

					value1="fi";
					break;

			case "French":

					value1="fr";
					break;

			case "German":

					value1="de";
					break;

			case "Greek":

					value1="el";
					break;

			case "Hebrew":

					value1="he";
					break;

			case "Icelandic":

					value1="is";
					break;

			case "Indonesian":

					value1="in";
					break;

			case "Italian":

					value1="it";
					break;

			case "Japanese":

					value1="ja";
					break;

			case "Korean":

					value1="ko";
					break;

			case "Latvian":

					value1="lv";
					break;

			case "Lithuanian":

					value1="lt";
					break;

			case "Norwegian":

					value1="no";
					break;

			case "Polish":

					value1="pl";
					break;

			case "Portuguese":

					value1="pt";
					break;

			case "Romanian":

					value1="ro";
					break;

			case "Russian":

					value1="ru";
					break;

			case "SerboCroatian":

					value1="sh";
					break;

			case "Slovak":

					value1="sk";
					break;

			case "Slovenian":

					value1="sl";
					break;

			case "Spanish":

					value1="es";
					break;

			case "Swedish":

					value1="sv";
					break;

			case "Thai":

					value1="th";
					break;

			// Turkish is sent as "tk" and Indonesian as "in"; the server must expect these exact
			// values.
			case "Turkish":

					value1="tk";
					break;

			case "Ukrainian":

					value1="uk";
					break;

			case "Vietnamese":

					value1="vi";
					break;

			// Unknown gets a three-letter code, unlike the others.
			case "Unknown":

					value1="unk";
					break;

			case "Hungarian":

					value1="hu";
					break;


		default:

			break;

		}

		return value1;
	}





}
