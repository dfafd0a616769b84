/*
 * Enumerations for log verbosity and user profile fields; the values are implicit and count from 0
 * in declared order.
 */
namespace SponsorPay
{
    public enum SPLogLevel
    {
        Verbose,
        Debug,
        Info,
        Warn,
        Error,
        Fatal,
        /// <summary>
        /// Off is declared last, so its value 6 is higher than every other level.
        /// </summary>
        Off
    }

    public enum SPUserConnection
    {
        wifi,
        /// <summary>
        /// Member names are lowercase identifiers, and Enum.ToString returns them exactly as
        /// written, such as "three_g".
        /// </summary>
        three_g
    }

    public enum SPUserEducation
    {
        other,
        none,
        high_school,
        in_college,
        some_college,
        associates,
        bachelors,
        masters,
        doctorate
    }

    public enum SPUserEthnicity
    {
        asian,
        black,
        hispanic,
        indian,
        middle_eastern,
        native_american,
        pacific_islander,
        white,
        other
    }

    public enum SPUserGender
    {
        male,
        female,
        other
    }

    public enum SPUserMaritalStatus
    {
        single,
        relationship,
        married,
        divorced,
        engaged
    }

    public enum SPUserSexualOrientation
    {
        straight,
        bisexual,
        gay,
        unknown
    }
}
