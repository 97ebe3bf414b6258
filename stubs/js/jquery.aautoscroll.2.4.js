/* Stand-in for the jQuery aautoscroll plugin (js/jquery.aautoscroll.2.4.js) that the ticket content settings load. No
   package registry serves it, and no page calls a function of it, so it defines nothing: it stands here so that the
   page's script line loads. */
