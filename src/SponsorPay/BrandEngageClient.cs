using UnityEngine;

namespace SponsorPay
{
}
