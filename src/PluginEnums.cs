/*
 * Enums with hand-set integer values, so each member's number comes from its initializer, not from
 * its position in the list.
 */
using UnityEngine;

public enum AN_CameraCaptureType
{
	Thumbnail = 0,
	FullSizePhoto = 1,
}

public enum AN_LicenseRequestResult
{
	RESULT_LICENSED = 0,
	RESULT_RETRY = 1,
	RESULT_NOT_LICENSED = 2,
	ERROR_CHECK_IN_PROGRESS = 3,
	ERROR_INVALID_PACKAGE_NAME = 4,
	ERROR_INVALID_PUBLIC_KEY = 5,
	ERROR_MISSING_PERMISSION = 6,
	ERROR_NON_MATCHING_UID = 7,
	ERROR_NOT_MARKET_MANAGED = 8,
	ERROR_UNKNOWN = 9,
}

public enum AN_PlusBtnAnnotation
{
	ANNOTATION_NONE = 0,
	ANNOTATION_BUBBLE = 1,
	ANNOTATION_INLINE = 2,
}

public enum AN_PlusBtnSize
{
	SIZE_SMALL = 0,
	SIZE_MEDIUM = 1,
	SIZE_TALL = 2,
	SIZE_STANDARD = 3,
}

public enum AdroidActivityResultCodes
{
	/// <summary>
	/// Matches Android's Activity.RESULT_OK of -1, so success is negative and cancel is 0.
	/// </summary>
	RESULT_OK = -1,
	RESULT_CANCELED = 0,
	RESULT_FIRST_USER = 1,
}

public enum AndroidDialogResult
{
	YES = 0,
	NO = 1,
	RATED = 2,
	REMIND = 3,
	DECLINED = 4,
	CLOSED = 5,
}

public enum AndroidMonth
{
	/// <summary>
	/// Months count from 0 as in java.util.Calendar, so DECEMBER is 11, not 12.
	/// </summary>
	JANUARY = 0,
	FEBRUARY = 1,
	MARCH = 2,
	APRIL = 3,
	MAY = 4,
	JUNE = 5,
	JULY = 6,
	AUGUST = 7,
	SEPTEMBER = 8,
	OCTOBER = 9,
	NOVEMBER = 10,
	DECEMBER = 11,
}

public enum GADBannerSize
{
	/// <summary>
	/// Numbering starts at 1, so the default value 0 of this enum names no member.
	/// </summary>
	BANNER = 1,
	SMART_BANNER = 2,
	FULL_BANNER = 3,
	LEADERBOARD = 4,
	MEDIUM_RECTANGLE = 5,
}

public enum GADInAppResolution
{
	RESOLUTION_SUCCESS = 0,
	RESOLUTION_FAILURE = 1,
	RESOLUTION_INVALID_PRODUCT = 2,
	RESOLUTION_CANCELLED = 3,
}

public enum GCBoardTimeSpan
{
	/// <summary>
	/// Listed in reverse, but the values run TODAY 0, WEEK 1, ALL_TIME 2.
	/// </summary>
	ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0,
}

public enum GCCollectionType
{
	/// <summary>
	/// GLOBAL is 1 and FRIENDS 0 here, the reverse of GPCollectionType below, so the two cannot be
	/// converted into each other by number.
	/// </summary>
	GLOBAL = 1,
	FRIENDS = 0,
}

public enum GPAchievementState
{
	STATE_UNLOCKED = 0,
	STATE_REVEALED = 1,
	STATE_HIDDEN = 2,
}

public enum GPAchievementType
{
	TYPE_STANDARD = 0,
	TYPE_INCREMENTAL = 1,
}

public enum GPBoardTimeSpan
{
	ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0,
}

public enum GPCollectionType
{
	GLOBAL = 0,
	FRIENDS = 1,
}

public enum GPConnectionState
{
	STATE_UNCONFIGURED = 0,
	STATE_DISCONNECTED = 1,
	STATE_CONNECTING = 2,
	STATE_CONNECTED = 3,
}

public enum GPGameRequestType
{
	TYPE_GIFT = 1,
	TYPE_WISH = 2,
}

public enum GPLogLevel
{
	VERBOSE = 0,
	INFO = 1,
	WARNING = 2,
	ERROR = 3,
}
