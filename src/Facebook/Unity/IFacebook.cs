using UnityEngine;
using Facebook.Unity;

namespace Facebook.Unity
{
}
