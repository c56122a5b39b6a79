/*
 * Share or export targets as bit flags; each is a distinct power of two, so they combine by OR.
 */
using System;
using UnityEngine;

[Flags]
public enum DiffusionPlatform {
	Custom = 0x01,
	Facebook = 0x02,
	Twitter = 0x04,
	Weibo = 0x08,
	Message = 0x10,
	Mail = 0x20,
	Print = 0x40,
	Copy = 0x80,
	AssignToContact = 0x100,
	SaveToCameraRoll = 0x200,
	ReadingList = 0x400,
	Flickr = 0x800,
	Vimeo = 0x1000,
	TencentWeibo = 0x2000,
	AirDrop = 0x4000
}
