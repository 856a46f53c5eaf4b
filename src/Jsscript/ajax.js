// placeholder: the site's ajax script
