namespace com.adjust.sdk
{
}
