-- No schema change from 1.4.0.5 to 1.4.0.6.
SELECT COUNT(*) FROM Version;
