/*
 * Declares two enumerations with explicit values: TeamworkIcon, whose 70 members run from 0 to 69
 * with no gaps so any number in that range casts to a named icon, and TeamworkTimeCategory, which
 * pairs None with three categories.
 */
using System.ServiceModel;

namespace WelleNex.BusinessLayer.Teamwork
{
	//70 Icons
	public enum TeamworkIcon {
		about = 0,
		add = 1,
		add2 = 2,
		address_book2 = 3,
		bell2_gold = 4,
		bell3 = 5,
		branch_element_new = 6,
		cloud_sun = 7,
		cpu = 8,
		data = 9,
		document_view = 10,
		earth2 = 11,
		find = 12,
		firewall = 13,
		folder2 = 14,
		folder2_blue = 15,
		folder2_green = 16,
		folder2_red = 17,
		folder2_yellow = 18,
		gear = 19,
		handshake = 20,
		index2 = 21,
		lifebelt = 22,
		lightbulb_on = 23,
		marker = 24,
		medical_bag = 25,
		message1 = 26,
		moneybag = 27,
		music_yellow = 28,
		newspaper = 29,
		note_edit = 30,
		notebook3 = 31,
		package_add = 32,
		paperclip = 33,
		pawn_glass_yellow = 34,
		pencil = 35,
		pin_orange = 36,
		pin2_blue = 37,
		playing_card = 38,
		power_drill = 39,
		presentation = 40,
		printer = 41,
		pylon = 42,
		ship = 43,
		ship2 = 44,
		signal_flag_blue = 45,
		snowflake = 46,
		soccer_ball = 47,
		stopwatch = 48,
		table2 = 49,
		thought1 = 50,
		/// <summary>
		/// unknown is an ordinary member at 51, not the default; an unset TeamworkIcon holds 0,
		/// which is about.
		/// </summary>
		unknown = 51,
		user_message = 52,
		videocamera = 53,
		view = 54,
		wallet_closed = 55,
		web = 56,
		webcam = 57,
		weight = 58,
		wheel = 59,
		wind_engine = 60,
		window_new = 61,
		windsock = 62,
		wine_white_bottle = 63,
		wine_white_glass = 64,
		wlan_router = 65,
		worker2 = 66,
		workplace = 67,
		wrench = 68,
		yinyang = 69
	}

	//Time Category
	public enum TeamworkTimeCategory {
		/// <summary>
		/// None = 0 is what an unassigned TeamworkTimeCategory holds, so it marks a missing
		/// category.
		/// </summary>
		None = 0,
		Arbeit = 1,
		Urlaub = 2,
		Krankenstand = 3
	}
    

}
