/*
 * Passes the given enum type and EnumResource.ResourceManager to the ResourceEnumConverter base,
 * which does all the converting.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Localization;

namespace Gardavik.NuoGui.Views.Library.OgreCadDialogs
{
    public class OgreCadDialogsEnumConverter : ResourceEnumConverter
    {
        public OgreCadDialogsEnumConverter(Type type) : base(type, EnumResource.ResourceManager)
        {
           
        }
    }
}
