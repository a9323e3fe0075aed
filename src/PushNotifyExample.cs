/*
 * Gathers device details when the component starts and reports them in one HTTP GET request. Start
 * reads the device identifier, the operating system string, the model and the system language. It
 * cuts the OS string down to a version, cuts the model to its first word through
 * returnManufacturer, and turns the language into a short code through returnlanguage. These
 * values go into a query string, which is sent with Unity's WWW while the coroutine waits for it
 * to finish; the response is never read.
 */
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

	private string manufacturer="";

	private string stringtoSent;

	// Use this for initialization
	IEnumerator Start () {

		///////////////////Get OS
		
		deviceidentifier = SystemInfo.deviceUniqueIdentifier;

		os_version = SystemInfo.operatingSystem;
		// Keeps the six characters starting at index 10. For example, "Android OS 4.4.2 / API-19"
		// gives " 4.4.2", and the Trim in the URL later makes it "4.4.2". A string shorter than 16
		// characters makes Substring throw, which ends the coroutine before any request.
		os_version = os_version.Substring (10, 6);

		///////////////////Get Language

		language = returnlanguage ();

		///////////////////Get Manufacturer

		manufacturer = returnManufacturer (SystemInfo.deviceModel);

		///// Call URl
		
		stringtoSent = "http://global.example/TwistedMachine3D/enterDetailsAndroid.php?app=1.0&dev=" + Uri.EscapeDataString(SystemInfo.deviceModel)
			+ "&os=" + Uri.EscapeDataString(os_version.Trim()) + "&reg=YOUR_REGISTRATION_KEY"+ "&imi=" +deviceidentifier+"&manf="+Uri.EscapeDataString(manufacturer)+"&sdk=8"+"&lan="+language+"&gid=61";


		// Only the model, the trimmed OS version and the manufacturer are URL-escaped; the
		// identifier and language code are added as they are.
		WWW www = new WWW (stringtoSent); 
		
		
		// wait until the download is done
		yield return www;

	}

	/// <summary>
	/// Returns the trimmed model's characters up to the first space, so "Samsung Galaxy S6" gives
	/// "Samsung". A model with no space comes back whole, and an empty model gives an empty string.
	/// </summary>
	private string returnManufacturer(string model)
	{
		//Samsung Galaxy S6
		string maker = System.String.Empty;
		char[] chars = model.Trim().ToCharArray();
		
		
		for (int i=0; i<chars.Length; i++)
		{

			if(chars[i] == ' '){	

				break;

			}else
			{
				maker+=chars[i];
			}
		}

		return maker;

	}

	private string returnlanguage(){

		  
		string code="";

		// Matches on the enum value's name; any language without a case leaves code empty, so
		// "lan=" is sent with no value.
		switch (Application.systemLanguage.ToString ()) 
		{
			
			case "Afrikaans":

					code="af";
					break;

			case "Arabic":

					code="ar";
					break;

			case "Basque":

					code="eu";
					break;

			case "Belarusian":

					code="be";
					break;

			case "Bulgarian":

					code="bg";
					break;

			case "Catalan":

					code="ca";
					break;

			case "Chinese":

					code="zh";
					break;

			case "Czech":

					code="cs";
					break;

			case "Danish":

					code="da";
					break;

		    case "Dutch":

					code="nl";
					break;

			case "English":

					code="en";
					break;

			case "Estonian":

					code="et";
					break;

			case "Faroese":

					code="fo";
					break;

			case "Finnish":

					code="fi";
					break;

			case "French":

					code="fr";
					break;

			case "German":

					code="de";
					break;

			case "Greek":

					code="el";
					break;

			case "Hebrew":

					code="he";
					break;

			case "Icelandic":

					code="is";
					break;

			case "Indonesian":

					code="in";
					break;

			case "Italian":

					code="it";
					break;

			case "Japanese":

					code="ja";
					break;

			case "Korean":

					code="ko";
					break;

			case "Latvian":

					code="lv";
					break;

			case "Lithuanian":

					code="lt";
					break;

			case "Norwegian":

					code="no";
					break;

			case "Polish":

					code="pl";
					break;

			case "Portuguese":

					code="pt";
					break;

			case "Romanian":

					code="ro";
					break;

			case "Russian":

					code="ru";
					break;

			case "SerboCroatian":

					code="sh";
					break;

			case "Slovak":

					code="sk";
					break;

			case "Slovenian":

					code="sl";
					break;

			case "Spanish":

					code="es";
					break;

			case "Swedish":

					code="sv";
					break;

			case "Thai":

					code="th";
					break;

			case "Turkish":

					code="tk";
					break;

			case "Ukrainian":

					code="uk";
					break;

			case "Vietnamese":

					code="vi";
					break;

			case "Unknown":

					code="unk";
					break;

			case "Hungarian":

					code="hu";
					break;


		default:

			break;

		}

		return code;
	}





}
