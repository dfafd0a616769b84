/*
 * Image formats for loading from the gallery: PNG 0, JPEG 1.
 */
using UnityEngine;

public enum IOSGalleryLoadImageFormat{
    PNG,
    JPEG,
}
