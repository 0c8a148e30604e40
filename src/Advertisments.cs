/*
 * Describes an advertisement: where it is placed, the image and link it shows, its alt and display
 * text, and a soft-delete flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using App.Entities.Common;
using Microsoft.EntityFrameworkCore;

namespace App.Entities
{
    public class Advertisments : BaseEntitySimple
    {
        /// <summary>
        /// The key is declared here, as on each shown BaseEntitySimple subclass.
        /// </summary>
        [Key]
        public Guid Id { get; set; }

        public AdvertismentPosition Position { get; set; }

        public string Link { get; set; }

        public string ImageUrl { get; set; }

        public bool IsDelete { get; set; }

        public string Text { get; set; }

        public string Alt { get; set; }
    }
}
