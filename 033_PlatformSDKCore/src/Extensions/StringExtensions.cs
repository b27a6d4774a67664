/*
 * String helpers for initials, email domains, title case, removing HTML tags and entities, and
 * trimming the URL scheme.
 */
using System;
using System.Globalization;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Web;
using PlatformSDK.Core.Utils;

namespace PlatformSDK.Core.Extensions;

public static class StringExtensions
{
	const string STARTS_HTTPS = @"^https://";
	public static string GetInitials (this string inputString)
	{
		if (string.IsNullOrEmpty(inputString))
		{
			return string.Empty;
		}

		// Each word is replaced by its first ASCII letter and the space after it is eaten, but
		// other characters stay: "Ann-Marie Lee" becomes "A-ML", then "A-".
		var firstLetters = new Regex(@"(\b[a-zA-Z])[a-zA-Z]* ?").Replace(inputString, "$1").ToUpper();

		// Only the first two characters are kept, so "john ronald smith" becomes "JRS" and then
		// "JR".
		return firstLetters.Length > 2 ? firstLetters.Substring(0, 2) : firstLetters;
	}

	public static string GetEmailDomain(this string email)
	{
		// Addresses that fail the check give an empty string instead of reaching MailAddress.
		if(!new IsEmail().IsEmailValid(email))
		{
			return string.Empty;
		}

		var address = new MailAddress(email);
		return address.Host;
	}

	public static string ToTitleCase(this string text)
	{
		if (string.IsNullOrEmpty(text))
		{
			return text;
		}

		return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text);
	}

	public static string RemoveHtmlTags(this string htmlString)
	{
		// Break tags such as <br/> become newlines first; the lazy pattern then removes each other
		// tag separately.
		return Regex.Replace(ConvertHtmlLineBreak(htmlString), "<.*?>", string.Empty);
	}

	public static string RemoveSpecialCharacters(this string text)
	{
		// Only HTML entities are decoded, so "&amp;" becomes "&"; no characters are dropped.
		return HttpUtility.HtmlDecode(text);
	}

	public static string FromRichTextToPlainText(this string richText)
	{
		// Entities are decoded before tags are stripped, so encoded markup such as &lt;b&gt; is
		// removed as a tag too.
		return richText?.RemoveSpecialCharacters()?.RemoveHtmlTags();
	}

	public static string FormatXmlLineBreaks(this string source)
	{
		// Turns the two-character text backslash-n into a real newline.
		return source.Replace("\\n", "\n");
	}

	public static string StripLeadingHttps(this string httpsUrl)
	{
		return new Regex(STARTS_HTTPS, RegexOptions.IgnoreCase).Replace(httpsUrl.Trim(), "");
	}

	static string ConvertHtmlLineBreak(string source)
	{
		return Regex.Replace(source, "<br.*?>", "\n");
	}
}
